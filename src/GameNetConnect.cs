/// <summary>
/// Connects to the game server and shows a connecting view around each attempt. On a connect
/// failure or a disconnect it offers a dialog to reconnect or reset the game, and disconnects are
/// ignored while the battle state is active. When the app returns from the background, a disconnect
/// left pending there reconnects directly instead of through the dialog, unless the disconnect was
/// forced.
/// </summary>
public class GameNetConnect : NetworkConnect
{
    public GameNetConnect()
    {
        m_Name = "GameNetwork";
    }

    public override void OnPauseBackground()
    {
        m_IsBackground = true;
    }

    public override void OnResumeBackground()
    {
        m_IsBackground = false;
        // In battle the Disconnect status stays set. ProcessNetworkStatus then calls
        // OnDisconnected, which also returns early during battle.
        if (GameMain.Instance.IsGameState<GameBattle>())
        {
            return;
        }

        if (m_Enable && m_StatusCode == StatusCode.Disconnect)
        {
            // Resetting to None here stops ProcessNetworkStatus from also showing the disconnect
            // dialog for the same disconnect.
            m_StatusCode = StatusCode.None;

            ClearBlock();
            Debuger.Log(m_Name + " background auto connect...");
            if (!m_IsForceDisconnect)
            {
                OnReConnectGameServer();
            }
        }
    }

    protected override void OnConnectedFailed()
    {
        PopUIManager.Instance.ShowDialog("EnterLoginServerFailed", "ReConnect", "ReLogin", OnReConnectGameServer, null, OnReStartGame);
    }

    protected override void OnDisconnected()
    {
        if (GameMain.Instance.IsGameState<GameBattle>())
        {
            return;
        }
        PopUIManager.Instance.ShowDialog("GameServerDisconnect", "ReConnect", "ReLogin", OnReConnectGameServer, null, OnReStartGame);
    }

    protected override void OnBeginConnect()
    {
        GUIManager.Instance.ShowView<NetConnectView>();
    }

    protected override void OnConnectFinished()
    {
        GUIManager.Instance.HideView<NetConnectView>();
    }

    protected override void OnSendMsgTimeOut()
    {
        // A timeout while still in the start state resets the whole game rather than showing the
        // generic mask.
        if (GameMain.Instance.IsGameState<GameStart>())
        {
            PopUIManager.Instance.ShowMode("LoginTimeOut", OnReStartGame);
        }
        else
        {
            base.OnSendMsgTimeOut();
        }
    }

    private void OnReStartGame(params object[] args)
    {
        GameMain.Instance.ResetGame();
    }

    public void OnReConnectGameServer(params object[] args)
    {
        // A CommonVoidDelegate passed as the first argument replaces ReEnterGameServer as the step
        // run after reconnecting. Null, empty or any other first argument falls back to
        // ReEnterGameServer.
        CommonVoidDelegate callback = null;
        if (args != null && args.Length > 0)
        {
            callback = args[0] as CommonVoidDelegate;
        }

        if (callback==null)
        {
            callback = ReEnterGameServer;
        }
        ReConnectToServer(callback);
    }

    private void ReEnterGameServer()
    {
        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqEnterGameServer();
    }
}
