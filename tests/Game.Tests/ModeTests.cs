using netData;
using UnityEngine;
using Xunit;

/// <summary>The game modes of the lobby's carousel: custom rooms, team rooms and the ranked season.</summary>
public class ModeTests
{
    static void Tap(string path)
    {
        Assert.True(GameRun.Pump(() => Player.Find(path) != null), path);
        Player.Tap(path);
    }

    static bool Shown(string path)
    {
        return Player.Find(path) != null;
    }

    /// <summary>From the lobby, the carousel (MainView's Btn_Athletics) and a tap on mode ID.</summary>
    static void OpenMode(string id)
    {
        GameRun.Lobby();
        Tap("MainView/Btn_Athletics");
        Tap("SelectModeView/Wgt_SelectMode/Mode/" + id);
    }

    /// <summary>Closes the carousel, which comes back when a mode's view closes.</summary>
    static void CloseModes()
    {
        Tap("SelectModeView/Wgt_SelectMode/Mask");
        Assert.True(GameRun.Pump(() => !Shown("SelectModeView")));
    }

    [Fact]
    public void TappingAModeItemOpensWhatThatModeOpens()
    {
        OpenMode("2");
        Assert.True(GameRun.Pump(() => Shown("SportsView/Select/btn_create")));
        Tap("SportsView/Select/btn_close");
        Assert.True(GameRun.Pump(() => !Shown("SportsView")));
        CloseModes();
    }

    /// <summary>Nine rooms are more than the list's page of eight: the pages count from the
    /// server's total, and Next reaches the second.</summary>
    [Fact]
    public void RoomListPagesThroughMoreRoomsThanOnePageHolds()
    {
        OpenMode("2");
        System.Collections.Generic.List<TestClient> owners = new System.Collections.Generic.List<TestClient>();
        for (int i = 0; i < 9; i++)
        {
            owners.Add(TestClient.LogIn());
            owners[i].Game.Send("openBattleRoom", new IntData());
            owners[i].Expect<IntoGameBattleRoome>("cbOpenBattleRoom");
        }
        Tap("SportsView/Select/btn_join");
        System.Func<string> page = () => Player.Find("SportsView/Join/Label").GetComponent<UILabel>().text;
        Assert.True(GameRun.Pump(() => page().StartsWith("1/") && page() != "1/1"), page());
        Tap("SportsView/Join/btn_next");
        Assert.True(GameRun.Pump(() => page().StartsWith("2/")), page());
        Tap("SportsView/Join/Close");
        Tap("SportsView/Select/btn_close");
        Assert.True(GameRun.Pump(() => !Shown("SportsView")));
        CloseModes();
        owners.ForEach(owner => owner.Dispose());
    }

    [Fact]
    public void RoomWithAPasswordLetsInWhoGivesItAndRefusesAWrongOneAndItsOwnerKicksAndHandsOver()
    {
        GameRun.Lobby();
        using (TestClient guest = TestClient.LogIn())
        using (TestClient other = TestClient.LogIn())
        {
            OpenMode("2");
            Assert.True(GameRun.Pump(() => Shown("SportsView")));
            GameRoom room = GamePlayer.Instance.GetGameRoom();
            string before = room.RoomNum;
            Tap("SportsView/Select/btn_create");
            Assert.True(GameRun.Pump(() => room.RoomNum != before && room.RoomOwenId == GamePlayer.Instance.Uid));
            Tap("SportsView/create/right/btn_set");
            Tap("SportsView/create/left/UIScrollView/UIGrid/selectPwd/select/grid/1");
            Player.Type("SportsView/create/left/UIScrollView/UIGrid/inputPwd", "1234");
            Tap("SportsView/create/left/UIScrollView/UIGrid/selectTime/select/grid/2");
            Tap("SportsView/create/left/btn_sure");
            Assert.True(GameRun.Pump(() => room.RoomPwd == "1234" && room.GameTime == 15));

            guest.Game.Send("joinBattleRoom", RoomPart.Text(room.RoomNum));
            Assert.Equal("password", guest.Expect<StringData>("cbJoinRoom").data);
            DoubleStringData password = new DoubleStringData();
            password.key = room.RoomNum;
            password.value = "4321";
            guest.Game.Send("verifyRoomPassword", password);
            Assert.Equal("1", guest.Expect<StringData>("cbError").data);
            guest.Game.Send("acceptInvite", RoomPart.Text(room.RoomNum));
            Assert.Equal("1", guest.Expect<StringData>("cbError").data);
            password.value = "1234";
            guest.Game.Send("verifyRoomPassword", password);
            Assert.Equal("room", guest.Expect<StringData>("cbVerifyRoom").data);
            guest.Game.Send("acceptInvite", RoomPart.Text(room.RoomNum));
            Assert.Equal(2, guest.Expect<IntoGameBattleRoome>("cbOpenBattleRoom").charList.Count);
            Assert.True(GameRun.Pump(() => Player.Look().Contains(guest.Char.name)));

            // The guest's row in the member list: a tap on it offers the owner a kick or a handover.
            string row = "SportsView/create/right/UIScrollView/UIGrid/b" + guest.Uid + "/";
            Tap(row + guest.Char.name);
            Tap(row + "operation/play");
            Assert.Equal(guest.Uid, guest.Expect<StringData>("cbOutRoom").data);
            Assert.True(GameRun.Pump(() => !Player.Look().Contains(guest.Char.name)));
            guest.Game.Send("acceptInvite", RoomPart.Text(room.RoomNum));
            Assert.Equal(2, guest.Expect<IntoGameBattleRoome>("cbOpenBattleRoom").charList.Count);
            Assert.True(GameRun.Pump(() => Player.Look().Contains(guest.Char.name)));
            // The password switched off and saved: another player gets in without one. The members
            // who came and went left the room's 15 minutes in the settings, and the save keeps them.
            Tap("SportsView/create/right/btn_set");
            Tap("SportsView/create/left/UIScrollView/UIGrid/selectPwd/select/grid/0");
            Tap("SportsView/create/left/btn_sure");
            Assert.True(GameRun.Pump(() => string.IsNullOrEmpty(room.RoomPwd) && room.GameTime == 15));
            other.Game.Send("joinBattleRoom", RoomPart.Text(room.RoomNum));
            Assert.Equal("room", other.Expect<StringData>("cbJoinRoom").data);
            other.Game.Send("acceptInvite", RoomPart.Text(room.RoomNum));
            Assert.Equal(3, other.Expect<IntoGameBattleRoome>("cbOpenBattleRoom").charList.Count);
            Tap(row + guest.Char.name);
            Tap(row + "operation/transfer");
            Tap("DialogPopView/BtnSure");
            Assert.Equal(guest.Uid, guest.Expect<StringData>("cbRoomOwner").data);
            Assert.True(GameRun.Pump(() => room.RoomOwenId == guest.Uid));

            Tap("SportsView/create/Sprite");
            Tap("DialogPopView/BtnSure");
            Assert.Equal(GamePlayer.Instance.Uid, guest.Expect<StringData>("cbOutRoom").data);
            // A new room has the default settings, not those of the room before.
            Assert.True(GameRun.Pump(() => !room.PlayerList.Exists(m => m.uid == GamePlayer.Instance.Uid)));
            Tap("SportsView/Select/btn_create");
            Assert.True(GameRun.Pump(() => room.RoomOwenId == GamePlayer.Instance.Uid && room.GameTime == 10 && string.IsNullOrEmpty(room.RoomPwd)));
            // A new name alone keeps the time shown, and takes no password from the room before.
            Tap("SportsView/create/right/btn_set");
            Player.Type("SportsView/create/left/UIScrollView/UIGrid/inputName", "Mine");
            Tap("SportsView/create/left/btn_sure");
            Assert.True(GameRun.Pump(() => room.Name == "Mine" && room.GameTime == 10 && string.IsNullOrEmpty(room.RoomPwd)));
            Tap("SportsView/create/Sprite");
            Tap("DialogPopView/BtnSure");
            Tap("SportsView/Select/btn_close");
            Assert.True(GameRun.Pump(() => !Shown("SportsView")));
            CloseModes();
        }
    }

    [Fact]
    public void TeamFormedByInvitationStartsAndQuitsMatching()
    {
        GameRun.Lobby();
        using (TestClient guest = TestClient.LogIn())
        {
            OpenMode("5");
            Tap("TeamBattleView/Team/center/Other01/player");
            Assert.True(GameRun.Pump(() => Player.Look().Contains(guest.Char.name)));
            Tap("TeamBattleView/Team/invite/all");
            Tap("TeamBattleView/Team/invite/btn_sure");
            InviteInfo invitation = guest.Expect<InviteInfo>("cbInviteTeamInfo");
            Assert.Equal(GamePlayer.Instance.Name, invitation.name);
            guest.Game.Send("acceptTeamInvite", RoomPart.Text(invitation.roomId));
            Assert.Equal(2, guest.Expect<IntoGameBattleRoome>("cbOpenBattleTeam").charList.Count);
            Assert.True(GameRun.Pump(() => Player.Find("TeamBattleView/Team/center/Other01/name").GetComponent<UILabel>().text == guest.Char.name));

            // The matching panel starts hidden in the prefab.
            Player.Find("TeamBattleView/Team/Matching").SetActive(false);
            Tap("TeamBattleView/Team/center/btn_start");
            Assert.Equal(0, guest.Expect<LongData>("cbJoinTeamSucc").data);
            Assert.True(GameRun.Pump(() => Shown("TeamBattleView/Team/Matching")));
            Tap("TeamBattleView/Team/Matching/btn_quitMatch");
            guest.Expect<StringData>("cbQuitTeamMatch");
            Assert.True(GameRun.Pump(() => !Shown("TeamBattleView/Team/Matching")));

            Tap("TeamBattleView/Mask");
            Tap("DialogPopView/BtnSure");
            Assert.Equal(invitation.roomId, guest.Expect<StringData>("cbDissolveTeam").data);
            Assert.True(GameRun.Pump(() => !Shown("TeamBattleView")));
            CloseModes();
        }
    }

    [Fact]
    public void RankedMatchingStartsAndQuitsAndTheJoinAwardIsTakenOnce()
    {
        OpenMode("4");
        // Before queuing the join award's collider is off, and a tap does not reach it.
        string join = "RankBattleView/SeasonInfo/JoinAward";
        Assert.True(GameRun.Pump(() => Shown(join) && !Player.Find(join).GetComponent<BoxCollider>().enabled));
        Assert.False(Player.Tap(join));
        Tap("RankBattleView/SeasonInfo/Start");
        Assert.True(GameRun.Pump(() => Shown("RankBattleView/Matching")));
        Tap("RankBattleView/Matching/btn_quitMatch");
        Assert.True(GameRun.Pump(() => !Shown("RankBattleView/Matching")));
        Tap("RankBattleView/SeasonInfo/Close");
        CloseModes();

        // Having queued for the season, the player may take its join award: 50 gold, 5 gems.
        ServerChar c = GameRun.Server.ByCid[GamePlayer.Instance.Cid];
        long money = c.Data.money;
        int gold = c.Data.gold;
        OpenMode("4");
        Assert.True(GameRun.Pump(() => Player.Tap(join)));
        Assert.True(GameRun.Pump(() => GamePlayer.Instance.Money == money + 50 && GamePlayer.Instance.Gold == gold + 5));
        Assert.False(Player.Find(join).GetComponent<BoxCollider>().enabled);
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankJoinAward();
        Assert.True(GameRun.Pump(() => Player.Look().Contains("Something went wrong")));
        Assert.Equal(money + 50, c.Data.money);
        Tap("MaskPopView/BtnClose");
        Tap("RankBattleView/SeasonInfo/Close");
        CloseModes();
    }
}
