/*
 * Base for a length-framed message connection that is driven by a per-frame Update. Send wraps a
 * serialized model in an ApcData envelope, puts a 4-byte big-endian length in front and hands the
 * bytes to the subclass's Send. Received chunks are appended to m_HandleBuffer by OnProcessBuffer,
 * and ParseBytes cuts them into frames and dispatches each one by its functionName.
 * ProcessNetworkStatus turns the value in m_StatusCode into one virtual callback per Update;
 * ProcessTimeOut, for example, sets TimeOut. A sent id the dispatcher marks as blocking shows a
 * blocking view and starts the timeout, which is cleared when a matching reply or the error id
 * arrives.
 */
using System;
using System.IO;
using System.Net;
using UnityEngine;


public abstract class INetwork
{
    public enum StatusCode
    {
        None,               //  default
        Connected,          //  connect success
        ConnectFailed,      //  connect fail
        Disconnect,         //  disconnected
        TimeOut,            //  send message timeout
    }

    protected NetBuffer m_ReadBuffer;
    /// <summary>
    /// m_HandleBuffer collects received bytes until whole frames can be parsed. Its m_PosIndex is
    /// the number of valid bytes, counted from index 0.
    /// </summary>
    protected NetBuffer m_HandleBuffer;

    protected NetworkAdresss m_NetworkAdress;
    protected bool m_IsConnected;
    protected bool m_IsConnecting;

    protected bool m_IsForceDisconnect;     //强制断开
    protected bool m_IsReqReConnect;        //请求重连

    protected bool m_IsBlocking;
    /// <summary>
    /// Only one blocking request is tracked at a time. An empty string means nothing is pending.
    /// </summary>
    protected string m_BlockCSMsgId = string.Empty;
    protected float m_LastSendBlockMsgTime;

    protected bool m_IsHeartBeat;
    /// <summary>
    /// Starting negative makes the first elapsed-time check see at least 60 seconds more than the
    /// clock, in case heartbeats are enabled without StartHeartBeat.
    /// </summary>
    protected float m_LastHeartBeat = -60f;       //set be negative value 
    protected bool m_Enable;
    protected bool m_IsBackground;

    protected string m_Name = "Socket";
    /// <summary>
    /// OnProcessBuffer and ProcessBytes both take this lock, so appending to m_HandleBuffer and
    /// parsing it never overlap.
    /// </summary>
    protected object m_Lock = new object();

    /// <summary>
    /// ProcessNetworkStatus handles one pending status per call and resets it to None.
    /// </summary>
    protected StatusCode m_StatusCode;

    /// <summary>
    /// The callback runs once, on the next Connected status, and is then cleared.
    /// </summary>
    protected CommonVoidDelegate m_ConnectedCallBack;

    protected bool m_IsNetDebug = true;

    public INetwork()
    {
        m_ReadBuffer = new NetBuffer();
        m_HandleBuffer = new NetBuffer();
    }

    public bool IsConnected()
    {
        return m_IsConnected;
    }

    public abstract void ConnectToServer(NetworkAdresss netAdress, CommonVoidDelegate connectedCallback);

    public abstract void ReConnectToServer(CommonVoidDelegate connectedCallback);

    public abstract void Disconnect();

    public void Send(string netMsgId, object modelObj)
    {
        Send(netMsgId, modelObj, string.Empty);
    }

    /// <summary>
    /// Nothing is queued while disconnected: the message is dropped after an optional log.
    /// </summary>
    public void Send(string netMsgId, object modelObj, string sign)
    {
        if (!m_IsConnected)
        {
            if (m_IsNetDebug)
                Debuger.LogError("Send net message error: Connection is missing...");
            return;
        }

        // While a blocking request is pending, later sends neither replace it nor restart its
        // timer, so the timeout counts from the first one.
        if (string.IsNullOrEmpty(m_BlockCSMsgId))
        {
            m_BlockCSMsgId = NetMessageDispatcher.Instance.IsBlockMsg(netMsgId) ? netMsgId : string.Empty;
            if (!string.IsNullOrEmpty(m_BlockCSMsgId))
            {
                m_IsBlocking = true;
                m_LastSendBlockMsgTime = Time.realtimeSinceStartup;
                GUIManager.Instance.ShowView<NetBlockingView>();
            }
        }

        MemoryStream memStream = new MemoryStream();
        NetworkManager.Instance.GetSeralizer().Serialize(memStream, modelObj);

        var apcObj = new netData.ApcData();
        apcObj.functionName = netMsgId;
        apcObj.bytes = memStream.ToArray();
        // A non-empty sign is sent as its MD5 code; an empty or null sign is sent as an empty
        // string.
        apcObj.sign = string.IsNullOrEmpty(sign) ? string.Empty : CommonHelper.GetMD5Code(sign);

        memStream = new MemoryStream();
        NetworkManager.Instance.GetSeralizer().Serialize(memStream, apcObj);

        // The frame is a 4-byte big-endian length plus the envelope. For example, a 10-byte
        // envelope gives a 14-byte buffer that starts 00 00 00 0A.
        byte[] lengthByte = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)memStream.Length));
        byte[] sendBuffer = new byte[memStream.Length + 4];
        lengthByte.CopyTo(sendBuffer, 0);
        // GetBuffer can return more bytes than were written, so only Length bytes are copied.
        Array.Copy(memStream.GetBuffer(), 0, sendBuffer, 4, memStream.Length);
        Send(sendBuffer, sendBuffer.Length);
        if (m_IsNetDebug)
        {
            Debuger.Log(m_Name + " SendMessage: " + netMsgId + " |Length: " + sendBuffer.Length);
        }
    }

    protected abstract void Send(byte[] sendBuffer, int size);

    /// <summary>
    /// Sends one heartbeat at once and starts the interval from now, so HeartBeat waits a full
    /// HeartBeatTime before sending the next.
    /// </summary>
    public void StartHeartBeat()
    {
        m_IsHeartBeat = true;
        m_LastHeartBeat = Time.realtimeSinceStartup;

        netData.LongData data = new netData.LongData();
        data.data = CommonHelper.ServerTimestamp;
        Send(NetMessageID.NET_CS_HEART_BEATE, data);
    }

    public virtual void Update()
    {
        // Status callbacks run even while disabled; reading, heartbeats and timeouts run only
        // while m_Enable is set.
        ProcessNetworkStatus();

        if (m_Enable)
        {
            ProcessBytes();
            HeartBeat();
            ProcessTimeOut();
        }
    }

    public virtual void KickOut()
    {
        Disconnect();
    }

    public virtual void OnPauseBackground()
    {
    }

    public virtual void OnResumeBackground()
    {
    }

    public abstract void ExitGame();

    protected abstract void OnDisconnect();

    protected virtual void OnProcessBuffer(NetBuffer readBuffer)
    {
        lock (m_Lock)
        {
            // If the chunk would overflow, the handle buffer is grown so no bytes are lost.
            if (readBuffer.m_PosIndex + m_HandleBuffer.m_PosIndex > m_HandleBuffer.m_Buffer.Length)
            {
                Debuger.Log(m_Name + " Receive buffer is full...");
                // The buffer grows to the larger of double its size and the size needed. For
                // example, 900 bytes held in 1024 plus a 300-byte chunk needs 1200, so it becomes
                // 2048, and the 900 existing bytes are copied over first.
                byte[] grownBuffer = new byte[Math.Max(m_HandleBuffer.m_Buffer.Length * 2, readBuffer.m_PosIndex + m_HandleBuffer.m_PosIndex)];
                Array.Copy(m_HandleBuffer.m_Buffer, 0, grownBuffer, 0, m_HandleBuffer.m_PosIndex);
                m_HandleBuffer.m_Buffer = grownBuffer;
            }
            Array.Copy(readBuffer.m_Buffer, 0, m_HandleBuffer.m_Buffer, m_HandleBuffer.m_PosIndex, readBuffer.m_PosIndex);
            m_HandleBuffer.m_PosIndex += readBuffer.m_PosIndex;
        }
    }

    protected void ProcessBytes()
    {
        if (m_HandleBuffer != null && m_HandleBuffer.m_PosIndex > 0)
        {
            lock (m_Lock)
            {
                ParseBytes();
            }
        }
    }

    /// <summary>
    /// Reads frames from the start of m_HandleBuffer. A partial frame at the end is moved to index
    /// 0 and kept for the next call. For example, with 10 bytes where the first frame has length 3,
    /// the 7-byte frame is dispatched and the last 3 bytes move to the front with m_PosIndex set to
    /// 3.
    /// </summary>
    private void ParseBytes()
    {
        int posIndex = 0;
        while (posIndex < m_HandleBuffer.m_PosIndex)
        {
            // With fewer than 4 bytes left, the header itself is incomplete, which is marked as
            // -1.
            int lengthValue = m_HandleBuffer.m_PosIndex - posIndex < 4 ? -1 : IPAddress.NetworkToHostOrder(BitConverter.ToInt32(m_HandleBuffer.m_Buffer, posIndex));
            // A negative length or a body not fully received ends parsing. Leftover bytes are
            // compacted only when at least one frame was consumed.
            if (lengthValue < 0 || m_HandleBuffer.m_PosIndex - posIndex < lengthValue + 4)
            {
                if (posIndex != 0)
                {
                    Array.Copy(m_HandleBuffer.m_Buffer, posIndex, m_HandleBuffer.m_Buffer, 0, m_HandleBuffer.m_PosIndex - posIndex);
                    m_HandleBuffer.m_PosIndex -= posIndex;
                }
                return;
            }
            MemoryStream memStream = new MemoryStream(m_HandleBuffer.m_Buffer, posIndex + 4, lengthValue);
            posIndex += lengthValue + 4;

            var apcData = NetworkManager.Instance.GetSeralizer().Deserialize(memStream, null, typeof(netData.ApcData)) as netData.ApcData;
            if (apcData != null)
            {
                if (m_IsNetDebug)
                {
                    Debuger.Log("Network: receive message: " + apcData.functionName + " |Length: " + lengthValue);
                }
                // The pending block clears when the dispatcher pairs this reply with the blocking
                // id, or when the error id arrives.
                if (NetMessageDispatcher.Instance.IsUnBlocked(m_BlockCSMsgId, apcData.functionName) || apcData.functionName == NetMessageID.NET_SC_ERROR_CODE)
                {
                    ClearBlock();
                }

                // Envelopes whose isSucc is false are read for unblocking only and are not
                // dispatched.
                if (apcData.isSucc)
                {
                    if (apcData.zip)
                    {
                        apcData.bytes = CommonHelper.DeCompressBytesLZMA(apcData.bytes);
                    }
                    if (apcData.bytes != null)
                    {
                        memStream = new MemoryStream(apcData.bytes);
                        NetMessageDispatcher.Instance.DispatchMessage(apcData.functionName, memStream);
                    }
                    else
                    {
                        Debug.LogError("Network APC data bytes is null. functionName@" + apcData.functionName);
                    }
                }
            }
        }
        // Reached only when every byte was consumed as whole frames, so the buffer is emptied.
        m_HandleBuffer.m_PosIndex = 0;
    }

    protected void HeartBeat()
    {
        if (!m_IsConnected || !m_IsHeartBeat)
        {
            return;
        }

        // For example, with the last beat at 100 and a HeartBeatTime of 10, the next beat goes out
        // on the first Update after 110.
        if (Time.realtimeSinceStartup - m_LastHeartBeat > NetworkDefine.HeartBeatTime)
        {
            m_LastHeartBeat = Time.realtimeSinceStartup;

            netData.LongData data = new netData.LongData();
            data.data = CommonHelper.ServerTimestamp;
            Send(NetMessageID.NET_CS_HEART_BEATE, data);
        }
    }

    protected void ClearBlock()
    {
        if (m_IsBlocking)
        {
            m_IsBlocking = false;
            m_BlockCSMsgId = string.Empty;
            GUIManager.Instance.HideView<NetBlockingView>();
        }
    }

    protected void ProcessTimeOut()
    {
        if (!m_IsConnected)
        {
            return;
        }
        //没有堵塞时，不开启超时机制
        if (!m_IsBlocking)
        {
            return;
        }
        // TimeOut is set only from None, so it never overwrites a status that is still waiting to
        // be handled.
        if (m_StatusCode == StatusCode.None && Time.realtimeSinceStartup - m_LastSendBlockMsgTime > NetworkDefine.MsgTimeOut)
        {
            m_StatusCode = StatusCode.TimeOut;
        }
    }

    protected void ProcessNetworkStatus()
    {
        // Each branch resets the status before calling its handler, so a status the handler sets
        // survives until the next call. OnConnectFinished runs before the failure or connected
        // handler.
        if (m_StatusCode == StatusCode.ConnectFailed)
        {
            OnConnectFinished();
            m_StatusCode = StatusCode.None;
            OnConnectedFailed();
        }
        else if (m_StatusCode == StatusCode.Disconnect&&!m_IsBackground)
        {
            m_StatusCode = StatusCode.None;
            ClearBlock();
            OnDisconnected();
        }
        else if (m_StatusCode == StatusCode.TimeOut)
        {
            m_StatusCode = StatusCode.None;
            ClearBlock();
            OnSendMsgTimeOut();
        }
        else if (m_StatusCode == StatusCode.Connected)
        {
            OnConnectFinished();
            m_StatusCode = StatusCode.None;
            OnConnected();
        }
    }

    protected virtual void OnConnected()
    {
        // The callback is cleared after it runs, so a later Connected status does not call it
        // again.
        if (m_ConnectedCallBack != null)
        {
            m_ConnectedCallBack();
            m_ConnectedCallBack = null;
        }
    }

    protected virtual void OnConnectedFailed()
    {
    }

    protected virtual void OnDisconnected()
    {
    }

    protected virtual void OnSendMsgTimeOut()
    {
        PopUIManager.Instance.ShowMask("SendTimeOut");
    }

    protected virtual void OnBeginConnect()
    {
    }

    protected virtual void OnConnectFinished()
    {
    }
}
