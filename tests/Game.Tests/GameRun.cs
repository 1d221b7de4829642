using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide player, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game once, as the player stand-in does, against the server stand-in on its default
/// ports (those the shipped ClientConfig names), and runs frames for the tests.
/// </summary>
public static class GameRun
{
    private static bool m_Booted;
    public static World Server;

    public static void Boot()
    {
        if (m_Booted)
        {
            return;
        }
        m_Booted = true;
        // The 2144 sign-in service is reached through the server stand-in as a proxy; the game's
        // own HTTP side directly.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:18085");
        Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1");
        Server = Program.Start(new string[0]);
        Player.Setup(Path.Combine(Path.GetTempPath(), "GameTests-" + Guid.NewGuid().ToString("N")));
        Player.Boot();
        Assert.True(Pump(() => NetworkManager.Instance.IsInit && (NetworkManager.Instance.LoginNet.IsConnected() || NetworkManager.Instance.GameNet.IsConnected())));
    }

    /// <summary>Boots if need be and waits until the game is logged in and in the lobby, its notice
    /// dismissed.</summary>
    public static void Lobby()
    {
        Boot();
        Assert.True(Pump(() => GamePlayer.Instance != null && GameMain.Instance.IsGameState<GameMenu>() && GUIManager.Instance.GetView<MainView>() != null));
        // The notice a log-in shows covers the lobby until the player dismisses it.
        Assert.True(Pump(() => !GUIManager.Instance.IsViewEnabled<NoticeView>() || !Player.Tap("NoticeView/Notice/Btn_Know")));
    }

    /// <summary>Runs frames until DONE holds, for at most 20 seconds of real time.</summary>
    public static bool Pump(Func<bool> done)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(20);
        while (!done())
        {
            if (DateTime.UtcNow > end)
            {
                return false;
            }
            PlayerHost.RunFrame();
            Thread.Sleep(1);
        }
        return true;
    }
}
