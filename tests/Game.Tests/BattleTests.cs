/*
 * Drives the snake battle logic directly instead of through the frame loop. Each test boots the
 * game, fills the shared BattleDataLoc singleton with a 100 by 100 field, and builds snakes or
 * food through BattleFactory. It pumps frames until spawn invincibility ends, then calls the
 * per-snake move and hit checks by hand. The asserts cover deaths, kill credit, the Battle_Killed
 * event and energy gained from food.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests
{
    static SnakeDataLoc Snake(int id, string name)
    {
        SnakeDataLoc data = new SnakeDataLoc();
        data.id = id;
        data.name = name;
        data.headRes = 202;
        data.eyeRes = 101;
        data.bodyRes = 301;
        // The first test expects 0 here after the player dies, so starting at -1 lets that assert
        // tell a recorded death from an untouched value.
        data.deadTime = -1;
        return data;
    }

    /// <summary>A single-player field of 100 by 100 with the player and one robot.</summary>
    static BattleDataLoc Field(SnakeDataLoc self, SnakeDataLoc robot)
    {
        GameRun.Boot();
        BattleDataLoc battle = BattleDataLoc.Instance();
        battle.battleWidth = 100;
        battle.battleHigth = 100;
        battle.kSelfSnakeDataLoc = self;
        // The list starts empty; the food test adds its snake to it so the food has a snake to
        // reach.
        battle.kSnakeDataLocs = new List<SnakeDataLoc> { robot };
        battle.kAllSnakeLoc = new List<SnakeLoc>();
        return battle;
    }

    /// <summary>One move of SNAKE, then the hit checks of BattleMainLoc's fixed step for it.</summary>
    static void Step(SnakeLoc snake, SnakeLoc other)
    {
        snake.LogicUpdate();
        snake.CheckWallHit();
        snake.CheckSnakeHit(other);
    }

    [Fact]
    public void SnakeSteeredIntoAnotherDiesAndTheOtherGetsTheKill()
    {
        SnakeDataLoc self = Snake(-1, "me");
        SnakeDataLoc robot = Snake(7, "bot");
        Field(self, robot);
        // The player starts 10 units left of the bot's column and moves at angle 0; the first loop
        // expects this course to end in the player's death against the bot.
        SnakeLoc me = BattleFactory.CreateSnakeLoc(self, new Vector2(40, 50), 0, 9);
        SnakeLoc bot = BattleFactory.CreateSnakeLoc(robot, new Vector2(50, 45), 270, 20);
        // Snakes start invincible, so hits would not count until pumped frames end that phase.
        Assert.True(GameRun.Pump(() => !bot.IsInvincible()));
        string killer = null;
        // The killer's name arrives as the event package's first object.
        LogicEventHandler killed = package => killer = (string)package.EventObject[0];
        LogicEventDispatcher.Instance.AddListener(LogicEventType.Battle_Killed, killed);

        for (int i = 0; i < 100 && !me.IsDead(); i++)
        {
            Step(me, bot);
        }
        // Steering right for up to 300 moves carries the bot past x 100, the field width, so it
        // dies on the wall and no other snake gets the kill.
        for (int i = 0; i < 300 && !bot.IsDead(); i++)
        {
            bot.SetTargetDir(Vector2.right);
            Step(bot, me);
        }
        // The dispatcher is a shared instance, so the listener is removed to keep it from firing
        // in later tests.
        LogicEventDispatcher.Instance.RemoveListener(LogicEventType.Battle_Killed, killed);

        Assert.True(me.IsDead());
        Assert.Equal("bot", killer);
        Assert.Equal(0, self.deadTime);
        Assert.True(bot.IsDead());
        Assert.True(bot.GetPos().x > 100);
        Assert.Equal(1, robot.kill);
        Assert.Equal(0, self.kill);
    }

    [Fact]
    public void FoodEatenBySnakeAddsItsEnergy()
    {
        SnakeDataLoc self = Snake(-1, "me");
        BattleDataLoc battle = Field(self, Snake(7, "bot"));
        SnakeLoc me = BattleFactory.CreateSnakeLoc(self, new Vector2(50, 50), 0, 9);
        battle.kAllSnakeLoc.Add(me);
        Assert.True(GameRun.Pump(() => !me.IsInvincible()));
        FoodLoc food = BattleFactory.CreateFoodLoc(1, 5, 1, me.GetPos());
        battle.kFoods = new List<FoodLoc> { food };
        int before = me.GetEnergy();

        // Three updates with the snake sitting on the food must add its 5 energy once, not once
        // per update.
        for (int i = 0; i < 3; i++)
        {
            food.LogicUpdate();
        }

        Assert.Equal(before + 5, me.GetEnergy());
        Assert.Equal(before + 5, self.energy);
    }
}
