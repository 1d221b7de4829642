/*
 * Connects to the login server. A connect failure, a disconnect or a send timeout hides the login
 * queue view and shows a dialog. Only a connect failure offers a reconnect, which asks again to
 * enter the login server; each of these paths can reset the game.
 */
using UnityEngine;

public class LoginNetConnect : NetworkConnect
{
    public LoginNetConnect()
    {
        m_Name = "LoginNetwork";
    }

    public override void Update()
    {
        // HeartBeat is not among the per-frame steps here, so this connection sends no periodic
        // heartbeat.
        ProcessNetworkStatus();

        if (m_Enable)
        {
            ProcessBytes();
            ProcessTimeOut();
        }
    }

    protected override void OnConnectedFailed()
    {
        GUIManager.Instance.HideView<LoginQueueView>();
        PopUIManager.Instance.ShowDialog("EnterLoginServerFailed", "ReConnect", "ReStart", OnReConnectLoginServer, null, OnReStartGame);
    }

    protected override void OnDisconnected()
    {
        GUIManager.Instance.HideView<LoginQueueView>();
        PopUIManager.Instance.ShowMode("LoginServerDisconnect", OnReStartGame);
    }

    protected override void OnSendMsgTimeOut()
    {
        GUIManager.Instance.HideView<LoginQueueView>();
        PopUIManager.Instance.ShowMode("LoginTimeOut", OnReStartGame);
    }

    protected override void OnBeginConnect()
    {
        GUIManager.Instance.ShowView<NetConnectView>();
    }

    protected override void OnConnectFinished()
    {
        GUIManager.Instance.HideView<NetConnectView>();
    }

    private void OnReStartGame(params object[] args)
    {
        GameMain.Instance.ResetGame();
    }

    /// <summary>
    /// The dialog's arguments are not used. The reconnect is always followed by
    /// ReqEnterLoginServer.
    /// </summary>
    private void OnReConnectLoginServer(params object[] args)
    {
        ReConnectToServer(OnReConnectServer);
    }

    private void OnReConnectServer()
    {
        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqEnterLoginServer();
    }
}
