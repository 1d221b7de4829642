/*
 * Drives the account flows as a player would, through Player's Tap, Type, Find and Look, and after
 * each step waits with GameRun.Pump for the screen or game state that the next step needs. The
 * phone test sends Console output into a StringWriter, because the sign-in service writes each SMS
 * code to the server's log there. It reads each code back out of that writer, and it puts the
 * console back before checking the saved accounts. The 2144 test registers an account, logs out
 * and back in, and checks that both log-ins reach the same server character.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>Account jobs through InputPopView as a player drives it.</summary>
public class AccountTests
{
    /// <summary>Settings, add account, 2144 account: the log-in panel.</summary>
    private static void OpenAccountPanel()
    {
        // Each tap waits first for its target, since Find gives null until the object and its view
        // are active.
        Assert.True(Player.Tap("MainView/Btn_Set"));
        Assert.True(GameRun.Pump(() => Player.Find("SettingView/informa/bottom/grid/addPlayer") != null));
        Assert.True(Player.Tap("SettingView/informa/bottom/grid/addPlayer"));
        Assert.True(GameRun.Pump(() => Player.Find("InputPopView/AddPlayer/2144id") != null));
        Assert.True(Player.Tap("InputPopView/AddPlayer/2144id"));
        Assert.True(GameRun.Pump(() => Player.Find("InputPopView/LogIn2144Id/BtnSure") != null));
    }

    /// <summary>Types the SMS code the sign-in service last wrote to the server's log (LOG) for PHONE
    /// into the input at PATH and taps its BtnSure, once the game holds the service's reply (SENTTO).</summary>
    private static void EnterCode(StringWriter log, string phone, Func<string> sentTo, string path)
    {
        string sent = "SMS code for " + phone + ": ";
        string text = string.Empty;
        // Pump keeps calling this until it returns true. The lock on Console.Out keeps the
        // StringWriter from being read while the log is being written through it.
        Assert.True(GameRun.Pump(() =>
        {
            lock (Console.Out)
            {
                text = log.ToString();
            }
            // Requiring the game's stored reply to name PHONE as well as the code being in the log
            // makes sure the code comes from this request, not from an earlier one.
            return text.Contains(sent) && sentTo() == phone;
        }));
        // LastIndexOf takes the newest code for PHONE, which is the six characters after the
        // prefix; for example, "SMS code for 13800000001: 123456" gives "123456".
        Assert.True(Player.Type(path, text.Substring(text.LastIndexOf(sent) + sent.Length, 6)));
        Assert.True(Player.Tap(path + "/BtnSure"));
    }

    [Fact]
    public void ChangedPhoneReplacesTheBoundOneInTheSavedAccounts()
    {
        GameRun.Lobby();
        AccountManager accounts = GamePlayer.Instance.GetAccountManager();
        // The SMS cooldowns run on the server's time, which the first heartbeat brings.
        Assert.True(GameRun.Pump(() => CommonHelper.ServerTimestamp > 0));
        // The console is redirected so the SMS codes can be read; the finally puts it back even
        // when an assert fails.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Assert.True(Player.Tap("MainView/Btn_Set"));
            Assert.True(GameRun.Pump(() => Player.Find("SettingView/informa/bottom/Right/btnBound") != null));
            Assert.True(Player.Tap("SettingView/informa/bottom/Right/btnBound"));
            // Look lists only active buttons in enabled views, so this waits until the phone
            // panel's BtnSure is actually offered.
            Assert.True(GameRun.Pump(() => Player.Look().Contains("InputPopView/BoundPhone/BtnSure")));
            Assert.True(Player.Type("InputPopView/BoundPhone", "13800000001"));
            Assert.True(Player.Tap("InputPopView/BoundPhone/BtnSure"));
            EnterCode(log, "13800000001", () => accounts.MsgBindMobilenum, "InputPopView/BoundPhone");
            Assert.True(GameRun.Pump(() => AccountManager.MobilephoneNum == "13800000001"));

            Assert.True(Player.Tap("SettingView/informa/bottom/grid/changePhone"));
            Assert.True(GameRun.Pump(() => Player.Look().Contains("InputPopView/ChangePhone/BtnSure")));
            // Submit asks for a code for the number already bound, which is why the next EnterCode
            // waits on 13800000001.
            Assert.True(Player.Tap("InputPopView/ChangePhone/Submit"));
            EnterCode(log, "13800000001", () => accounts.MsgChangeMobilenum, "InputPopView/ChangePhone");
            Assert.True(GameRun.Pump(() => Player.Look().Contains("Change phone")));
            // Once the old number is verified, the new number is entered and a second code is
            // requested for it.
            Assert.True(Player.Type("InputPopView/ChangePhone", "13800000002"));
            Assert.True(Player.Tap("InputPopView/ChangePhone/BtnSure"));
            Assert.True(Player.Tap("InputPopView/ChangePhone/Submit"));
            EnterCode(log, "13800000002", () => accounts.MsgChangeMobilenum, "InputPopView/ChangePhone");
            Assert.True(GameRun.Pump(() => AccountManager.MobilephoneNum == "13800000002"));
        }
        finally
        {
            Console.SetOut(console);
        }
        // The saved account list must now hold the new number in place of the old one, not beside
        // it.
        List<string> saved = accounts.Get2144AccountList().ConvertAll(account => account.uid);
        Assert.Contains("13800000002", saved);
        Assert.DoesNotContain("13800000001", saved);
        Assert.True(Player.Tap("SettingView/BtnClose"));
    }

    [Fact]
    public void A2144AccountIsRegisteredAndLoggedInto()
    {
        GameRun.Lobby();
        OpenAccountPanel();
        // Cancelling the log-in panel leaves the registration form, where the password is typed
        // twice.
        Assert.True(Player.Tap("InputPopView/LogIn2144Id/BtnCancel"));
        Assert.True(Player.Type("InputPopView/FormalLogIn2144Id", "player2144"));
        Assert.True(Player.Type("InputPopView/FormalLogIn2144Id/pwd", "secret"));
        Assert.True(Player.Type("InputPopView/FormalLogIn2144Id/pwdSure", "secret"));
        Assert.True(Player.Tap("InputPopView/FormalLogIn2144Id/BtnSure"));
        // After registration the game drops its GamePlayer; the test waits for that, enters the
        // lobby again, and looks the client up on the server.
        Assert.True(GameRun.Pump(() => GamePlayer.Instance == null));
        GameRun.Lobby();
        ServerChar c = GameRun.Server.ByUid[GamePlayer.ClientUniqueUserId];
        Assert.Equal("player2144", c.Account);

        OpenAccountPanel();
        Assert.True(Player.Type("InputPopView/LogIn2144Id", "player2144"));
        Assert.True(Player.Type("InmwoQzwGgwt/AwzVn5803Ud/tti", "wrong"));
        Assert.True(Player.Tap("InputPopView/LogIn2144Id/BtnSure"));
        // A wrong password must leave the game running and show the error popup, which is closed
        // before trying again.
        Assert.True(GameRun.Pump(() => Player.Look().Contains("Wrong account or password")));
        Assert.True(Player.Tap("MaskPopView/BtnClose"));
        OpenAccountPanel();
        Assert.True(Player.Type("InputPopView/LogIn2144Id", "player2144"));
        Assert.True(Player.Type("InmwoQzwGgwt/AwzVn5803Ud/tti", "secret"));
        Assert.True(Player.Tap("InputPopView/LogIn2144Id/BtnSure"));
        Assert.True(GameRun.Pump(() => GamePlayer.Instance == null));
        GameRun.Lobby();
        // The right password must bring back the same server character that was registered above.
        Assert.Equal(c.Uid, GamePlayer.ClientUniqueUserId);
    }
}
