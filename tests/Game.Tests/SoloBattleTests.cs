using System.Linq;
using UnityEngine;
using Xunit;

public class SoloBattleTests
{
    const string MOVE = "BattleLocView/Move";
    const string BOOST = "BattleLocView/SpeedUpRight/Sprite";

    /// <summary>A new touch on the Move control dragged toward DIR (the default arrow mode).</summary>
    static void Steer(Vector2 dir)
    {
        Player.Press(MOVE, false, Vector2.zero);
        Player.Press(MOVE, true, NGUITools.screenSize * 0.5f);
        Player.Drag(MOVE, dir.normalized * 1000f);
    }

    /// <summary>Whether the player's snake is on the field; one a robot has killed is revived.</summary>
    static bool Alive()
    {
        if (BattleDataLoc.Instance().kCurrentSnake == null)
        {
            Player.Tap("BattleLocView/Dead/Resurrection");
        }
        return BattleDataLoc.Instance().kCurrentSnake != null;
    }

    [Fact]
    public void EndlessBattleEatsDiesOnTheWallRevivesAndLeaves()
    {
        GameRun.Lobby();
        BattleDataLoc battle = BattleDataLoc.Instance();
        Assert.True(Player.Tap("MainView/Btn_Endless"));
        Assert.True(GameRun.Pump(() => battle.kCurrentSnake != null && battle.kFoods.Count > 0));
        Assert.Equal(9, battle.kSnakeDataLocs.Count);
        SnakeDataLoc self = battle.kSelfSnakeDataLoc;
        int start = self.energy;

        Assert.True(GameRun.Pump(() =>
        {
            if (Alive())
            {
                Vector2 head = battle.kCurrentSnake.GetPos();
                Steer(battle.kFoods.OrderBy(food => (food.GetPos() - head).sqrMagnitude).First().GetPos() - head);
            }
            return self.energy > start && battle.kCurrentSnake != null;
        }));
        Assert.True(battle.kCurrentSnake.GetScale() > 1f);

        string crashed = UIHelper.GetLanguageText("Suicide", string.Empty);
        UILabel killedBy = Player.Find("BattleLocView").transform.Find("Dead/KillBySomeone").GetComponent<UILabel>();
        Assert.True(GameRun.Pump(() =>
        {
            if (killedBy.text == crashed)
            {
                return true;
            }
            if (Alive())
            {
                Steer(new Vector2(-1f, 0f));
                Player.Press(BOOST, true, Vector2.zero);
            }
            return false;
        }));
        Player.Press(BOOST, false, Vector2.zero);
        Player.Press(MOVE, false, Vector2.zero);
        Assert.True(battle.kCamera.transform.position.x < 1f);
        Assert.True(Player.Tap("BattleLocView/Dead/Resurrection"));
        Assert.Null(Player.Find("BattleLocView/Dead"));
        Assert.True(GameRun.Pump(() => battle.kCurrentSnake != null));

        Assert.True(Player.Tap("BattleLocView/SmallMap/CloseGame"));
        GameRun.Lobby();
        Assert.Null(Player.Find("BattleLocView"));
    }
}
