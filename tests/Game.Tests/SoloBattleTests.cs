/*
 * Plays an endless solo battle through the battle view's controls, reading BattleDataLoc's state
 * inside GameRun.Pump conditions. The snake is steered toward the nearest food until its energy
 * passes the boost minimum, then boosted until the boost ends. Next it is driven left while
 * boosting until the death label shows the suicide text. It is revived and checked for
 * invincibility against a snake placed on its head, and the test leaves for the lobby. Steer and
 * Alive are called inside those conditions, so each check also acts on the game.
 */
using System.Collections.Generic;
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
        // Releasing first makes every call a new touch, so each drag starts again from the screen
        // centre.
        Player.Press(MOVE, false, Vector2.zero);
        Player.Press(MOVE, true, NGUITools.screenSize * 0.5f);
        // The direction is scaled to a 1000-pixel drag whatever its length; a zero vector
        // normalizes to zero.
        Player.Drag(MOVE, dir.normalized * 1000f);
    }

    /// <summary>Whether the player's snake is on the field; one a robot has killed is revived.</summary>
    static bool Alive()
    {
        // A dead player is revived by tapping the resurrection button, and the result is read
        // again after the tap.
        if (BattleDataLoc.Instance().kCurrentSnake == null)
        {
            Player.Tap("BattleLocView/Dead/Resurrection");
        }
        return BattleDataLoc.Instance().kCurrentSnake != null;
    }

    [Fact]
    public void EndlessBattleEatsBoostsDiesOnTheWallRevivesProtectedAndLeaves()
    {
        GameRun.Lobby();
        BattleDataLoc battle = BattleDataLoc.Instance();
        Assert.True(Player.Tap("MainView/Btn_Endless"));
        Assert.True(GameRun.Pump(() => battle.kCurrentSnake != null && battle.kFoods.Count > 0));
        // Exactly nine snake records must exist once the battle has started.
        Assert.Equal(9, battle.kSnakeDataLocs.Count);
        SnakeDataLoc self = battle.kSelfSnakeDataLoc;
        // The boost's minimum energy, read from the battlefield table for this battle.
        int min = DataManager.Instance.BattlefieldDescContainer.GetData(battle.battleTempId).m_speedExpenseMin;
        // Every head position, so the road the snake's tail goes over.
        List<Vector2> road = new List<Vector2>();

        Assert.True(GameRun.Pump(() =>
        {
            if (Alive())
            {
                Vector2 head = battle.kCurrentSnake.GetPos();
                road.Add(head);
                // Heads for the food nearest by squared distance. First() throws if kFoods is
                // empty, which the wait above rules out at the start.
                Steer(battle.kFoods.OrderBy(food => (food.GetPos() - head).sqrMagnitude).First().GetPos() - head);
            }
            // Stops once energy is above the minimum by more than 2 and the snake is alive; with a
            // minimum of 10, energy must reach 13.
            return self.energy > min + 2 && battle.kCurrentSnake != null;
        }));
        Assert.True(battle.kCurrentSnake.GetScale() > 1f);

        // A boost shortens the snake down to the boost's starting cost, dropping food at its tail.
        SnakeLoc snake = battle.kCurrentSnake;
        // A copy of the current foods, so that foods created during the boost can be told apart.
        List<FoodLoc> foods = new List<FoodLoc>(battle.kFoods);
        bool dropped = false;
        Player.Press(BOOST, true, Vector2.zero);
        Assert.True(snake.IsSpeedUp());
        Assert.True(GameRun.Pump(() =>
        {
            road.Add(snake.GetPos());
            // A food counts as dropped when it is new and lies on a point the head passed: a
            // squared distance under 1e-6 means a distance under 0.001.
            dropped = dropped || battle.kFoods.Exists(food => !foods.Contains(food) && road.Exists(point => (point - food.GetPos()).sqrMagnitude < 1e-6f));
            return !snake.IsSpeedUp();
        }));
        Assert.Same(snake, battle.kCurrentSnake);
        // The boost must end with energy exactly at the minimum.
        Assert.Equal(min, self.energy);
        Assert.True(dropped);

        string crashed = UIHelper.GetLanguageText("Suicide", string.Empty);
        UILabel killedBy = Player.Find("BattleLocView").transform.Find("Dead/KillBySomeone").GetComponent<UILabel>();
        Assert.True(GameRun.Pump(() =>
        {
            // The death label showing the suicide text means the snake died against the wall and
            // not to another snake.
            if (killedBy.text == crashed)
            {
                return true;
            }
            if (Alive())
            {
                // While alive, the snake is steered left with the boost pressed again each frame.
                Steer(new Vector2(-1f, 0f));
                Player.Press(BOOST, true, Vector2.zero);
            }
            return false;
        }));
        Player.Press(BOOST, false, Vector2.zero);
        Player.Press(MOVE, false, Vector2.zero);
        // The camera must have ended at x below 1, toward the left where the snake was driven.
        Assert.True(battle.kCamera.transform.position.x < 1f);
        Assert.True(Player.Tap("BattleLocView/Dead/Resurrection"));
        Assert.Null(Player.Find("BattleLocView/Dead"));
        Assert.True(GameRun.Pump(() => battle.kCurrentSnake != null));

        // The revived snake is protected: it shows its mask and survives a snake laid over its head.
        SnakeLoc revived = battle.kCurrentSnake;
        SnakeDataLoc rock = new SnakeDataLoc();
        rock.headRes = self.headRes;
        rock.eyeRes = self.eyeRes;
        rock.bodyRes = self.bodyRes;
        battle.kAllSnakeLoc.Add(BattleFactory.CreateSnakeLoc(rock, revived.GetPos(), 0, 9));
        int frames = 0;
        // ++frames runs before the comparison, so the check is false for frames 1 to 12 and true
        // on the 13th.
        Assert.True(GameRun.Pump(() => ++frames > 12));
        Assert.Same(revived, battle.kCurrentSnake);
        Assert.True(revived.IsInvincible());
        // A mask object must lie within 3 units of the revived head.
        Assert.Contains(Object.FindObjectsOfType(typeof(GameObject)), go => go.name == "mask_wudi(Clone)" && Vector2.Distance(((GameObject)go).transform.position, revived.GetPos()) < 3f);

        Assert.True(Player.Tap("BattleLocView/SmallMap/CloseGame"));
        GameRun.Lobby();
        Assert.Null(Player.Find("BattleLocView"));
    }
}
