/*
 * Drives the lobby UI through Player's find, tap and type calls while a second logged-in
 * TestClient plays another character, and checks results both on screen and in GameRun.Server's
 * character records. Text, On, Touch and Choose wrap lookups by object path. GameRun.Pump runs
 * frames until its condition holds, and the tests assert its result. Server records are only
 * changed inside lock (GameRun.Server). Most tests close the views they opened. Two reset the game
 * and go back to the lobby to see what is kept after a new log in.
 */
using System;
using System.IO;
using netData;
using UnityEngine;
using Xunit;

/// <summary>Friends, profiles, photos, rankings and settings, driven from the lobby.</summary>
public class SocialTests
{
    /// <summary>
    /// Returns null instead of throwing when nothing is at the path, so Pump conditions can poll
    /// before the label exists.
    /// </summary>
    static string Text(string path)
    {
        GameObject go = Player.Find(path);
        return go != null ? go.GetComponent<UILabel>().text : null;
    }

    /// <summary>
    /// A missing object counts as off.
    /// </summary>
    static bool On(string path)
    {
        GameObject go = Player.Find(path);
        return go != null && go.GetComponent<UIToggle>().value;
    }

    /// <summary>A tap once PATH shows, then the frames till the next touch.</summary>
    static bool Touch(string path)
    {
        // Waits for the object before tapping. done is false if it never appears, in which case
        // Player.Tap is not called, or if the tap fails.
        bool done = GameRun.Pump(() => Player.Find(path) != null) && Player.Tap(path);
        int frames = 2;
        // frames goes 2, 1, 0, so the condition is false on the first two checks and true on the
        // third. This lets a few frames pass after the tap, and the result of this wait is
        // ignored.
        GameRun.Pump(() => frames-- <= 0);
        return done;
    }

    /// <summary>Selects the tab at PATH. The stand-in's tabs are plain checkboxes, so one already
    /// on is tapped off and on again.</summary>
    static bool Choose(string path)
    {
        // If the tab is already on, it gets one extra tap to turn it off before the final tap; the
        // && chain stops at the first step that fails.
        return GameRun.Pump(() => Player.Find(path) != null) && (!On(path) || Touch(path)) && Touch(path);
    }

    /// <summary>The ranking rows shown.</summary>
    static int Rows()
    {
        int shown = 0;
        // Only active children of the grid are counted as rows.
        foreach (Transform row in Player.Find("RankView/bottom/group/UIScrollView/UIGrid").transform)
        {
            shown += row.gameObject.activeInHierarchy ? 1 : 0;
        }
        return shown;
    }

    /// <summary>Opens the ranking tab TAB and waits until its first row shows NAME. (Looking a row
    /// up before it exists would grow it on the stand-in's blank prefab.)</summary>
    static void OpenRank(string tab, string name)
    {
        Assert.True(Touch("MainView/Btn_Rank"));
        Assert.True(Choose("RankView/bottom/rankGroup/grid/" + tab));
        // Row 0's name is read only once the grid has at least two children.
        Assert.True(GameRun.Pump(() => Player.Find("RankView/bottom/group/UIScrollView/UIGrid").transform.childCount > 1
            && Text("RankView/bottom/group/UIScrollView/UIGrid/0/name") == name));
    }

    [Fact]
    public void SearchedPlayerFollowedShowsInTheFollowListAndTheFollowerInTheirFans()
    {
        GameRun.Lobby();
        using (TestClient other = TestClient.LogIn())
        {
            Assert.True(Touch("MainView/Btn_Friend"));
            Assert.True(Touch("FriendView/Left/Panel/AddFriend/Btn_AddFriend"));
            // Typing is retried each frame until the search field accepts the other player's name.
            Assert.True(GameRun.Pump(() => Player.Type("SearchPlayerView/SearchFriend/Search/Btn_Lbl", other.Char.name)));
            Assert.True(Touch("SearchPlayerView/SearchFriend/Search/Btn_Sure"));
            Assert.True(Touch("SearchPlayerView/SearchFriend/Btn_Attention"));
            Assert.True(GameRun.Pump(() => Player.Find("SearchPlayerView/SearchFriend/Btn_Attention/Lbl_Attentioned") != null));
            Assert.True(Touch("SearchPlayerView/Btn_Hide"));
            // Once the search view has closed, the followed player's name must appear somewhere on
            // screen.
            Assert.True(GameRun.Pump(() => Player.Find("SearchPlayerView") == null && Player.Look().Contains(other.Char.name)));
            Assert.True(Touch("FriendView/Btn_Hide"));

            IntData one = new IntData();
            one.data = 1;
            // The other client asks the server for its fans directly. The cbSociety reply must
            // list this game's player, marked as new.
            other.Game.Send("VisitFans", one);
            Assert.Contains(other.Expect<UsersData>("cbSociety").userList, fan => fan.cid == GamePlayer.Instance.Cid && fan.isNew);
        }
    }

    [Fact]
    public void LikingAPhotoInAnotherPlayersProfileCountsTheLike()
    {
        GameRun.Lobby();
        using (TestClient other = TestClient.LogIn())
        {
            // The other player's server record is edited directly. Its level is raised to 1000 so
            // that its row is first in ranking tab 1, which OpenRank waits for.
            ServerChar owner = GameRun.Server.ByCid[other.Char.cid];
            PhotoData photo;
            lock (GameRun.Server)
            {
                owner.Data.lv = 1000;
                // The photo is added on the server side; the returned PhotoData is read later to
                // check its like count.
                photo = PhotoPart.AddPhoto(owner, "http://127.0.0.1:18080/photo/1.jpg");
            }
            OpenRank("1", owner.Data.name);
            Assert.True(Touch("RankView/bottom/group/UIScrollView/UIGrid/0"));
            Assert.True(GameRun.Pump(() => Text("UserInformationView/Left/Panel/PanelHome/Lbl_Name") == owner.Data.name));
            Assert.True(Touch("UserInformationView/Left/Grid/Skin"));
            Assert.True(Touch("UserInformationView/Left/Grid/Photo"));
            string praise = "UserInformationView/Left/Panel/PanelPhoto/Panel/Infor/Lbl_Praise";
            // Waits for the view count 1 and like count 0 before the like is tapped.
            Assert.True(GameRun.Pump(() => Text("UserInformationView/Left/Panel/PanelPhoto/Panel/Infor/Lbl_Looked") == "1" && Text(praise) == "0"));
            Assert.True(Touch(praise));
            Assert.True(GameRun.Pump(() => Text(praise) == "1"));
            // The like must reach the server's photo record, not only the label.
            Assert.Equal(1, photo.likes);
            // Back on the skin tab, each item still counts once: the default skin's value, 10.
            Assert.True(Choose("UserInformationView/Left/Grid/Skin"));
            Assert.Equal("Skin value: 10", Text("UserInformationView/Left/Panel/PanelSkin/Lbl_Value"));
            Assert.True(Touch("UserInformationView/Btn_Hide"));
            Assert.True(Touch("RankView/BtnClose"));
        }
    }

    [Fact]
    public void OwnProfileKeepsTheSignatureAndShowsAGiftInCharmAndFans()
    {
        GameRun.Lobby();
        using (TestClient other = TestClient.LogIn())
        {
            int charm;
            lock (GameRun.Server)
            {
                // The expected charm is the current value plus 10, which the two gift items used
                // below must add.
                charm = GameRun.Server.ByCid[GamePlayer.Instance.Cid].Data.charm + 10;
                // The other player is given the two items on the server first, so its useItem
                // request has something to use.
                GameRun.Server.ByCid[other.Char.cid].AddItem(800003, 2);
            }
            UseItemData gift = new UseItemData();
            gift.tempId = 800003;
            gift.num = 2;
            // cid names the receiver, this game's player.
            gift.cid = GamePlayer.Instance.Cid;
            other.Game.Send("useItem", gift);
            // Exactly one entry in the reply's delList.
            Assert.Single(other.Expect<ItemsData>("cbUseItemUp").delList);

            string home = "PersonalInformationView/Left/Panel/PanelHome/";
            Assert.True(Touch("MainView/Top/PlayerIcon"));
            Assert.True(GameRun.Pump(() => Text(home + "Lbl_Charm") == charm.ToString()));
            Assert.True(Touch(home + "Btn_Signature"));
            // The signature is typed into the same control that was just tapped.
            Assert.True(Player.Type(home + "Btn_Signature", "Hissss"));
            Assert.True(Touch("PersonalInformationView/Btn_Submit"));
            // The submit is confirmed through GamePlayer's state, not through the label.
            Assert.True(GameRun.Pump(() => GamePlayer.Instance.Sign == "Hissss"));
            Assert.True(Touch(home + "Btn_Fans"));
            Assert.True(GameRun.Pump(() => Player.Look().Contains(other.Char.name)));
            Assert.True(Touch("FansRankView/Btn_Hide"));
            Assert.True(Touch("PersonalInformationView/Btn_Hide"));

            Assert.True(Touch("MainView/Top/PlayerIcon"));
            // Reopening the profile checks that the signature shown comes from kept data, not from
            // the field typed into earlier.
            Assert.True(GameRun.Pump(() => Text(home + "Btn_Signature/Lbl_Signature") == "Hissss"));
            // The take-photo button's picture, from the device, is uploaded and joins the album.
            int photos = GamePlayer.Instance.GetPlayerPhotosManger().PhotoList.Count;
            Assert.True(Choose("PersonalInformationView/Left/Grid/Photo"));
            // The slot index equals the photo count, so the tap goes to the first slot after the
            // existing photos; with 3 photos it is Grid/3/Bg.
            Assert.True(Touch("PersonalInformationView/Left/Panel/PanelPhoto/Scroll View/Grid/" + photos + "/Bg"));
            Assert.True(Touch("PersonalInformationView/AddPhoto/Btn_FromCamera"));
            Assert.True(GameRun.Pump(() => GamePlayer.Instance.GetPlayerPhotosManger().PhotoList.Count == photos + 1));
            Assert.True(Touch("PersonalInformationView/Btn_Hide"));
        }
    }

    [Fact]
    public void RankingTabListsCharactersInTheServersOrder()
    {
        GameRun.Lobby();
        using (TestClient second = TestClient.LogIn())
        using (TestClient first = TestClient.LogIn())
        {
            lock (GameRun.Server)
            {
                // Kill counts of 100001 and 100000 put first above second in tab 5, whose lbl_lv
                // column then shows the kill number.
                GameRun.Server.ByCid[first.Char.cid].Data.killNum = 100001;
                GameRun.Server.ByCid[second.Char.cid].Data.killNum = 100000;
            }
            OpenRank("5", first.Char.name);
            Assert.Equal(second.Char.name, Text("RankView/bottom/group/UIScrollView/UIGrid/1/name"));
            Assert.Equal("100001", Text("RankView/bottom/group/UIScrollView/UIGrid/0/lbl_lv"));

            // The area filter lists the shipped provinces: one nobody shows leaves no rows, then,
            // once the device's location has put the game's player in it, lists only them.
            string area = "RankView/bottom/top/Title/selectArea/";
            Assert.True(Touch(area + "btn_Select"));
            // Area entry 2 must be Shanghai, the province written into the location file below.
            Assert.Equal("Shanghai", Text(area + "Sprite/grid/2/Label"));
            Assert.True(Touch(area + "Sprite/grid/2"));
            // Before any location is known, filtering on Shanghai leaves no active rows.
            Assert.True(GameRun.Pump(() => Rows() == 0));
            Assert.True(Touch("RankView/BtnClose"));
            string location = Path.Combine(Application.persistentDataPath, "location.json");
            // The location file must exist before ResetGame so that the next start reads it. It is
            // deleted once the lobby is back.
            File.WriteAllText(location, "{\"province\":\"Shanghai\",\"locType\":161,\"latitude\":31.2,\"lontitude\":121.5}");
            GameMain.Instance.ResetGame();
            GameRun.Lobby();
            File.Delete(location);
            OpenRank("5", first.Char.name);
            Assert.True(Touch(area + "btn_Select"));
            Assert.True(Touch(area + "Sprite/grid/2"));
            Assert.True(GameRun.Pump(() => Rows() == 1 && Text("RankView/bottom/group/UIScrollView/UIGrid/0/name") == GamePlayer.Instance.Name));
            Assert.True(Touch(area + "btn_Select"));
            // The first area entry is chosen again before the view closes.
            Assert.True(Touch(area + "Sprite/grid/0"));
            Assert.True(Touch("RankView/BtnClose"));
        }
    }

    [Fact]
    public void ChangedSexIsKeptAfterANewLogIn()
    {
        GameRun.Lobby();
        // Picks the other sex: 2 becomes 1, and any other value becomes 2.
        int sex = GamePlayer.Instance.Sex == 2 ? 1 : 2;
        Assert.True(Touch("MainView/Btn_Set"));
        string toggle = "SettingView/informa/bottom/informa/selectSex/" + (sex == 1 ? "men" : "woman");
        Assert.True(GameRun.Pump(() => Player.Find(toggle) != null));
        Assert.True(Touch(toggle));
        Assert.True(GameRun.Pump(() => GamePlayer.Instance.Sex == sex));
        Assert.True(Touch("SettingView/BtnClose"));

        // After a reset and new log in, both the client's value and the server's record must hold
        // the changed sex.
        GameMain.Instance.ResetGame();
        GameRun.Lobby();
        Assert.Equal(sex, GamePlayer.Instance.Sex);
        Assert.Equal(sex, GameRun.Server.ByCid[GamePlayer.Instance.Cid].Data.sex);
    }

    [Fact]
    public void SettingsAreReadBackAfterARestart()
    {
        GameRun.Lobby();
        string grid = "SettingView/setting/Toggle/TabGrid/";
        Assert.True(Touch("MainView/Btn_Set"));
        // Choose selects tab b whether or not it was already on.
        Assert.True(Choose("SettingView/Top/select/b"));
        Assert.True(GameRun.Pump(() => Player.Find(grid + "settingGroup/grid/selectButton/left") != null));
        Assert.True(Touch(grid + "settingGroup/grid/selectButton/left"));
        Assert.True(Touch(grid + "operateGroup/compass"));
        Assert.True(Touch(grid + "settingGroup/grid/selectPicture/acme"));
        Assert.True(Touch("SettingView/BtnClose"));

        // What a restart reads: PlayerPrefs from the file, then QualityManager as GameMain starts it.
        string path = PlayerHost.PersistentDataPath;
        // PlayerPrefs is read once while the data path points at a new, empty temp folder, and
        // then the real path is restored before QualityManager reloads the settings.
        PlayerHost.PersistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        PlayerPrefs.HasKey("ButtonPosition");
        PlayerHost.PersistentDataPath = path;
        QualityManager.Instance.InitQuality();
        Assert.True(Touch("MainView/Btn_Set"));
        Assert.True(Choose("SettingView/Top/select/b"));
        Assert.True(GameRun.Pump(() => On(grid + "settingGroup/grid/selectButton/left")));
        Assert.True(On(grid + "operateGroup/compass"));
        Assert.True(On(grid + "settingGroup/grid/selectPicture/acme"));
        // The opposite options in each group must be off.
        Assert.False(On(grid + "settingGroup/grid/selectButton/right"));
        Assert.False(On(grid + "operateGroup/finger"));

        // The other option in each group is selected before the view closes.
        Assert.True(Touch(grid + "settingGroup/grid/selectButton/right"));
        Assert.True(Touch(grid + "operateGroup/finger"));
        Assert.True(Touch(grid + "settingGroup/grid/selectPicture/common"));
        Assert.True(Touch("SettingView/BtnClose"));
    }
}
