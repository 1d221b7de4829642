using System.Collections.Generic;
using UnityEngine;
using netData;

/// <summary>
/// Builds the snakes and foods of both battles and the showcase snake of the item views.
/// </summary>
public static class BattleFactory
{
    public static SnakeNet CreateSnakeNet(BattleData.SnakeNetData data)
    {
        return new SnakeNet(data.netData, data.kHeadPos, data.kPaths);
    }

    public static FoodNet CreateFoodNet(FoodData data)
    {
        return new FoodNet(data);
    }

    public static FoodLoc CreateFoodLoc(int id, int energy, int color, Vector2 pos)
    {
        return new FoodLoc(id, energy, color, pos);
    }

    public static SnakeLoc CreateSnakeLoc(SnakeDataLoc data, Vector2 headPos, int angle, int bodyCount)
    {
        return new SnakeLoc(data, headPos, angle, bodyCount);
    }

    /// <summary>
    /// The showcase runs to +x on its own row below the battle field, 20 path points long; points
    /// 0.5 apart give every point at least one body segment (StoreSnake.Update needs that) while
    /// the body step, scale * 0.25, stays under 0.5.
    /// </summary>
    public static StoreSnake CreateStoreSnake(int head, int body, int necklace, int face, int trail, int speedUp, bool roll)
    {
        float y = -100f * (StoreSnake.m_nCount + 1);
        List<Vector2> path = new List<Vector2>();
        for (int i = 1; i <= 20; i++)
        {
            path.Add(new Vector2(-0.5f * i, y));
        }
        return new StoreSnake(string.Empty, 0, y, 0, 1, path, head, face, necklace, body, trail, speedUp, roll);
    }
}
