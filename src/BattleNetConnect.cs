/*
 * Connects to the battle server, pairing the stream connection from NetworkConnect with a
 * UDPSocket. A connect failure or an unforced disconnect reconnects and then calls ContinueBattle
 * to ask for the battle start again. Disconnect, ExitGame and Update each drive the UDP socket
 * next to the base connection, so the two are pumped and shut down together.
 */
using UnityEngine;

public class BattleNetConnect : NetworkConnect
{
    private UDPSocket m_UDPSocket;

    public BattleNetConnect()
    {
        m_Name = "BattleNetwork";
        m_IsNetDebug = false;
        m_UDPSocket = new UDPSocket();
    }

    public void InitUDPSocket(string ip, string uid, int port)
    {
        m_UDPSocket.InitUDPSocket(ip,uid,port);
    }

    protected override void OnConnectedFailed()
    {
        Debuger.Log("Battle ConnectedFailed!");
        // Each failure reconnects again; this class puts no limit on the number of attempts.
        ReConnectToServer(ContinueBattle);
    }

    protected override void OnSendMsgTimeOut()
    {
        // Before loading finishes, a send timeout offers only a return to the hall through
        // EndBattle. After loading, the base mask is shown instead.
        if (!GameMain.Instance.GetGameState<GameBattle>().IsLoadFinished)
        {
            PopUIManager.Instance.ShowMode("StartBattleTimeout", BackToHall);
        }
        else
        {
            base.OnSendMsgTimeOut();
        }
    }

    private void BackToHall(params object[] args)
    {
        GameMain.Instance.GetGameState<GameBattle>().EndBattle();
    }

    protected override void OnDisconnected()
    {
        Debuger.Log("Battle Disconnected!");
        if (!m_IsForceDisconnect)
        {
            ReConnectToServer(ContinueBattle);
        }
    }

    private void ContinueBattle()
    {
        Debuger.Log("ContinueBattle");
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqStartBattle();
    }

    public override void Disconnect()
    {
        base.Disconnect();
        m_UDPSocket.UDPSocketQuit();
    }

    public override void ExitGame()
    {
        base.ExitGame();
        m_UDPSocket.UDPSocketQuit();
    }

    public override void Update()
    {
        // HeartBeat, which INetwork.Update runs, is not called here. UDP bytes are processed only
        // while m_Enable is set.
        ProcessNetworkStatus();
        if (m_Enable)
        {
            ProcessBytes();
            ProcessTimeOut();
            m_UDPSocket.ProcessUDPBytes();
        }
    }
}
