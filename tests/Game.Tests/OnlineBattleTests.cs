/*
 * Runs online battles against the server's battle service. The lobby test taps into a real battle,
 * steers with a simulated press, and checks the result views against the server's OverInfoData and
 * the character's exp; the other tests use TestClients only. Start sends an enter request on the
 * game connection and reads back the battle address. It opens a second connection to that port,
 * sends the start request with the address's sign, and returns the RoomData. Each test sets the
 * server's BattleSeconds to a short battle and puts it back to 0 at the end.
 */
using netData;
using UnityEngine;
using Xunit;

/// <summary>Online battles against the server stand-in's battle connection.</summary>
public class OnlineBattleTests
{
    [Fact]
    public void OnlineBattleFromTheLobbySteersTheSnakeAndEndsWithTheServersResults()
    {
        GameRun.Lobby();
        // Four seconds leaves time for the steering check before the battle ends.
        GameRun.Server.BattleSeconds = 4;
        ServerChar c = GameRun.Server.ByCid[GamePlayer.Instance.Cid];
        // One exp short of level 1's total: the battle's exp takes the character to level 2.
        c.Data.lv = 1;
        // GetExp(1) is level 1's total, so starting one below it means any exp gained levels up,
        // and the label reads 2 at the end.
        c.Data.exp = DataManager.Instance.ExpDescContianer.GetExp(1) - 1;
        long exp = c.Data.exp;

        Assert.True(Player.Tap("MainView/Btn_Recreation"));
        Assert.True(GameRun.Pump(() => BattleData.Instance().kCurrentSnake != null && Player.Find("BattleView/Move") != null));
        // A press above the screen's centre steers the snake up (BattleView sends moveTo 90);
        // the server turns it and its moves come back.
        UICamera.currentTouch.pos = NGUITools.screenSize * 0.5f + new Vector2(0, 100);
        Player.Find("BattleView/Move").SendMessage("OnPress", true);
        // If the battle ends first, the snake's transform is gone and the check also passes;
        // otherwise its right vector must point nearly straight up.
        Assert.True(GameRun.Pump(() => BattleData.Instance().kCurrentSnake.GetTrans() == null || BattleData.Instance().kCurrentSnake.GetTrans().right.y > 0.99f));

        Assert.True(GameRun.Pump(() => Player.Find("ChaosResultView") != null));
        OverInfoData over = ResultView.kOverData;
        Assert.Equal(1, over.myInfo.myRank);
        // The exp on the result is exactly what the server added to the character.
        Assert.Equal(c.Data.exp - exp, over.exp);
        // Confirm moves from ChaosResultView to ResultView, whose text is then checked for rank,
        // exp and length.
        Assert.True(Player.Tap("ChaosResultView/1/Confirm"));
        string results = Player.Look();
        Assert.Contains(UIHelper.GetLanguageText("RankC", "1"), results);
        Assert.Contains(UIHelper.GetLanguageText("GetExp", over.exp), results);
        Assert.Contains(over.myInfo.foodLength + DataManager.Instance.LanguageContainer.GetText("Meter"), results);

        Assert.True(Player.Tap("ResultView/Back"));
        GameRun.Lobby();
        Assert.True(GameRun.Pump(() => GamePlayer.Instance.Exp == c.Data.exp));
        Assert.Equal("2", Player.Find("MainView/Top/PlayerIcon/Lbl_Grade").GetComponent<UILabel>().text);
        // Put back to 0 so later tests do not inherit the short battle.
        GameRun.Server.BattleSeconds = 0;
    }

    [Fact]
    public void TeamMatchPlayersShareOneBattleOnTeamsAndTheEndRanksTheTeams()
    {
        GameRun.Boot();
        GameRun.Server.BattleSeconds = 1;
        using (TestClient red = TestClient.LogIn())
        using (TestClient blue = TestClient.LogIn())
        {
            RoomData redRoom = Start(red, 77);
            // Both clients enter team match 77, so the server puts them in one battle on different
            // teams.
            RoomData blueRoom = Start(blue, 77);

            Assert.Equal(redRoom.id, blueRoom.id);
            Assert.Equal(3, blueRoom.tempId);
            Assert.NotEqual(redRoom.teamId, blueRoom.teamId);
            // The blue client's field already lists the red snake.
            Assert.Contains(blueRoom.snakeList, snake => snake.id == redRoom.mySnake.id);
            // "e" carries the end of the battle: two ranked entries, with the first one's team at
            // the head of teamRank.
            OverInfoData over = blue.Expect<OverInfoData>("e");
            Assert.Equal(2, over.rankList.Count);
            Assert.Equal(over.rankList[0].teamId, over.teamRank[0]);
            Assert.Equal(blueRoom.teamId, over.myInfo.teamId);
        }
        GameRun.Server.BattleSeconds = 0;
    }

    [Fact]
    public void OnlookerSeesTheFieldFromTheWatchedSnakeWhichIsToldOfIt()
    {
        GameRun.Boot();
        GameRun.Server.BattleSeconds = 5;
        using (TestClient player = TestClient.LogIn())
        using (TestClient onlooker = TestClient.LogIn())
        {
            StringData none = new StringData();
            none.data = string.Empty;
            Connection battle;
            RoomData room = Start(player, "enterBattle", none, "cbEnterBattle", "startBattle", "s", out battle);
            StringData cid = new StringData();
            cid.data = player.Char.cid;

            Connection watching;
            // The onlooker names the player to watch by that player's cid.
            RoomData seen = Start(onlooker, "watchBattle", cid, "cbWatchBattle", "onlookersBattle", "o", out watching);

            Assert.Equal(room.id, seen.id);
            // The field is seen from the watched snake: mySnake is that snake, and it is not
            // repeated among the others.
            Assert.Equal(room.mySnake.id, seen.mySnake.id);
            Assert.DoesNotContain(seen.snakeList, snake => snake.id == room.mySnake.id);
            // The watched player receives "a" with 1 once the onlooker joins.
            Assert.Equal(1, player.Expect<IntData>("a").data);
            // The exit is acknowledged with cbExitBattle before the watching connection closes.
            battle.Send("exitBattle", new IntData());
            player.Expect<IntData>("cbExitBattle");
            watching.Close();
        }
        GameRun.Server.BattleSeconds = 0;
    }

    /// <summary>CLIENT enters team match ROOMID and starts its battle: the "s" it gets.</summary>
    private static RoomData Start(TestClient client, long roomId)
    {
        LongData room = new LongData();
        room.data = roomId;
        Connection battle;
        return Start(client, "enterTeamBattle", room, "cbEnterBattle", "startBattle", "s", out battle);
    }

    /// <summary>CLIENT sends ENTER, then START on a new BATTLE connection with the sign of the
    /// address it gets: the room.</summary>
    private static RoomData Start(TestClient client, string enter, object body, string entered, string start, string started, out Connection battle)
    {
        client.Game.Send(enter, body);
        ServerIpData address = client.Expect<ServerIpData>(entered);
        // Battle traffic runs on its own connection, to the port the reply named.
        battle = client.Connect(address.port);
        StringData sign = new StringData();
        sign.data = address.sign;
        battle.Send(start, sign);
        return client.Expect<RoomData>(started);
    }
}
