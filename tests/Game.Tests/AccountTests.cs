using Xunit;

/// <summary>Account jobs through InputPopView as a player drives it.</summary>
public class AccountTests
{
    /// <summary>Settings, add account, 2144 account: the log-in panel.</summary>
    private static void OpenAccountPanel()
    {
        Assert.True(Player.Tap("MainView/Btn_Set"));
        Assert.True(GameRun.Pump(() => Player.Find("SettingView/informa/bottom/grid/addPlayer") != null));
        Assert.True(Player.Tap("SettingView/informa/bottom/grid/addPlayer"));
        Assert.True(GameRun.Pump(() => Player.Find("InputPopView/AddPlayer/2144id") != null));
        Assert.True(Player.Tap("InputPopView/AddPlayer/2144id"));
        Assert.True(GameRun.Pump(() => Player.Find("InputPopView/LogIn2144Id/BtnSure") != null));
    }

    [Fact]
    public void A2144AccountIsRegisteredAndLoggedInto()
    {
        GameRun.Lobby();
        OpenAccountPanel();
        Assert.True(Player.Tap("InputPopView/LogIn2144Id/BtnCancel"));
        Assert.True(Player.Type("InputPopView/FormalLogIn2144Id", "player2144"));
        Assert.True(Player.Type("InputPopView/FormalLogIn2144Id/pwd", "secret"));
        Assert.True(Player.Type("InputPopView/FormalLogIn2144Id/pwdSure", "secret"));
        Assert.True(Player.Tap("InputPopView/FormalLogIn2144Id/BtnSure"));
        Assert.True(GameRun.Pump(() => GamePlayer.Instance == null));
        GameRun.Lobby();
        ServerChar c = GameRun.Server.ByUid[GamePlayer.ClientUniqueUserId];
        Assert.Equal("player2144", c.Account);

        OpenAccountPanel();
        Assert.True(Player.Type("InputPopView/LogIn2144Id", "player2144"));
        Assert.True(Player.Type("InputPopView/LogIn2144Id/pwd", "wrong"));
        Assert.True(Player.Tap("InputPopView/LogIn2144Id/BtnSure"));
        Assert.True(GameRun.Pump(() => Player.Look().Contains("Wrong account or password")));
        Assert.True(Player.Tap("MaskPopView/BtnClose"));
        OpenAccountPanel();
        Assert.True(Player.Type("InputPopView/LogIn2144Id", "player2144"));
        Assert.True(Player.Type("InputPopView/LogIn2144Id/pwd", "secret"));
        Assert.True(Player.Tap("InputPopView/LogIn2144Id/BtnSure"));
        Assert.True(GameRun.Pump(() => GamePlayer.Instance == null));
        GameRun.Lobby();
        Assert.Equal(c.Uid, GamePlayer.ClientUniqueUserId);
    }
}
