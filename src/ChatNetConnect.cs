/*
 * Connects to the chat server and retries a failed or lost connection at most MAX_TRY_TIMES times
 * in a row. Once reconnected, it enters the chat server again with the player's Cid and chat sign.
 */
using UnityEngine;

public class ChatNetConnect : NetworkConnect
{
    private const int MAX_TRY_TIMES = 3;
    private int m_TryConnectTimes;

    public ChatNetConnect()
    {
        m_Name = "ChatNetwork";
    }

    public override void Update()
    {
        ProcessNetworkStatus();

        if (m_Enable)
        {
            ProcessBytes();
            ProcessTimeOut();
        }
    }

    protected override void OnConnectedFailed()
    {
        TryReConnect();
    }

    protected override void OnDisconnected()
    {
        if (!m_IsForceDisconnect)
        {
            TryReConnect();
        }
    }

    protected override void OnConnected()
    {
        base.OnConnected();
        m_TryConnectTimes = 0;
    }

    /// <summary>
    /// With MAX_TRY_TIMES at 3, calls 1 to 3 reconnect and a fourth call returns silently.
    /// OnConnected resets the count, so only consecutive failures are limited.
    /// </summary>
    private void TryReConnect()
    {
        if (m_TryConnectTimes >= MAX_TRY_TIMES)
        {
            return;
        }
        m_TryConnectTimes++;
        ReConnectToServer(OnConnectChatServer);
    }

    private void OnConnectChatServer()
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().IntoChatServer(GamePlayer.Instance.Cid, GamePlayer.ChatUserSign);
    }
}
