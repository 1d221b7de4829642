/*
 * Checks log-in through the game's own flow against the server. A fresh device gets the server's
 * character, and after ResetGame its saved token logs back in to the same cid. A wrong token
 * leaves no GamePlayer and shows an input prompt. A TestClient logging in with the same user id
 * and token takes over the character and kicks the game.
 */
using Xunit;

/// <summary>Log-in jobs through the client's own code against the server stand-in.</summary>
public class LoginTests
{
    [Fact]
    public void NewDeviceReachesTheLobbyWithTheServersCharacterAndLogsBackInWithTheSavedToken()
    {
        GameRun.Lobby();
        ServerChar c = GameRun.Server.ByCid[GamePlayer.Instance.Cid];
        Assert.Equal(c.Data.name, GamePlayer.Instance.Name);
        Assert.Equal(c.Uid, GamePlayer.ClientUniqueUserId);
        Assert.Contains(c.Data.money.ToString(), Player.Look());

        string cid = GamePlayer.Instance.Cid;
        GameMain.Instance.ResetGame();
        GameRun.Lobby();
        Assert.Equal(cid, GamePlayer.Instance.Cid);
    }

    [Fact]
    public void RefusedLoginPrompts()
    {
        GameRun.Lobby();
        string token = GamePlayer.LoginToken;
        GamePlayer.LoginToken = "not-the-token";
        GameMain.Instance.ResetGame();
        Assert.True(GameRun.Pump(() => Player.Find("InputPopView") != null));
        Assert.Null(GamePlayer.Instance);

        // The real token is put back and the game logs in again, so later tests still find a
        // logged-in lobby.
        GamePlayer.LoginToken = token;
        GameMain.Instance.ResetGame();
        GameRun.Lobby();
    }

    [Fact]
    public void SecondLogInOfOneAccountKicksTheFirst()
    {
        GameRun.Lobby();
        using (TestClient second = TestClient.LogIn(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken))
        {
            Assert.Equal(GamePlayer.Instance.Cid, second.Char.cid);
            Assert.True(GameRun.Pump(() => Player.Look().Contains("Your account logged in elsewhere")));
            Assert.True(Player.Tap("ModePopView/BtnSure"));
            GameRun.Lobby();
            // Logging in again from the game in turn kicks the second client, which receives code
            // 4.
            Assert.Equal("4", second.Expect<netData.StringData>("cbGameKick").data);
        }
    }
}
