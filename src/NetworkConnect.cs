/*
 * Drives a TCP client connection asynchronously. ConnectToServer starts BeginConnect,
 * OnConnectCallBack completes it and starts the first BeginRead, and OnReceiveMsg drains the
 * stream into m_ReadBuffer, hands it to OnProcessBuffer and re-arms the read. Connection state
 * lives in inherited flags such as m_IsConnecting, m_IsConnected and m_IsForceDisconnect, and
 * outcomes are reported through m_StatusCode. Disconnect and ExitGame set m_IsForceDisconnect
 * before closing, so errors raised afterwards by the closed socket in Send or the read callback
 * are not handled as a server drop.
 */
using System;
using System.Net.Sockets;
using netData;
using ProtoBuf;
using UnityEngine;

public class NetworkConnect : INetwork
{
    private TcpClient m_TcpSockect;

    public NetworkConnect()
    {
    }

    public override void ConnectToServer(NetworkAdresss netAdress, CommonVoidDelegate connectedCallback)
    {
        ConnectToServer(netAdress.ip, netAdress.port, connectedCallback);
    }

    /// <summary>
    /// Reuses the address saved by the last connect attempt; if that saved ip is empty or its port
    /// is zero, the check below marks the attempt ConnectFailed.
    /// </summary>
    public override void ReConnectToServer(CommonVoidDelegate connectedCallback)
    {
        ConnectToServer(m_NetworkAdress.ip, m_NetworkAdress.port, connectedCallback);
    }

    private void ConnectToServer(string ip, int port, CommonVoidDelegate connectedCallback)
    {
        // A port of 0 counts as missing, just like a null or empty ip. The failure is reported
        // only through m_StatusCode, and the callback is not stored.
        if (string.IsNullOrEmpty(ip) || port == 0)
        {
            Debuger.LogError(m_Name + " Connect error." + "ip or port is null...");
            m_StatusCode = StatusCode.ConnectFailed;
            return;
        }

        // Calls made while a connect is in flight, or while already connected, are silently
        // ignored, so m_IsConnected must be cleared by Disconnect or OnDisconnect before
        // reconnecting.
        if (m_IsConnecting == false && m_IsConnected == false)
        {
            Debuger.Log(m_Name + " connect to server: ip@" + ip + " port@" + port);
            m_Enable = true;
            m_IsConnecting = true;
            OnBeginConnect();
            m_NetworkAdress.ip = ip;
            m_NetworkAdress.port = port;
            m_ConnectedCallBack = connectedCallback;
            // A new TcpClient is created for each attempt and passed as the async state, so
            // OnConnectCallBack checks the client that started this connect.
            m_TcpSockect = new TcpClient();
            m_TcpSockect.BeginConnect(ip, port, OnConnectCallBack, m_TcpSockect);
        }
    }

    public override void Disconnect()
    {
        Debuger.Log(m_Name + "force disconnect...");
        m_Enable = false;

        // Only a live connection is torn down; during a pending connect, only m_Enable is cleared
        // here.
        if (m_IsConnected)
        {
            m_IsConnected = false;
            m_IsForceDisconnect = true;
            m_IsHeartBeat = false;
            ClearBlock();
            if (m_TcpSockect != null)
            {
                m_TcpSockect.Close();
                m_TcpSockect = null;
            }

            m_ReadBuffer.Clear();
            m_HandleBuffer.Clear();
        }
    }

    protected sealed override void Send(byte[] sendBuffer, int size)
    {
        // Sends are dropped without error unless both the flag and the socket report the
        // connection as up.
        if (!(m_IsConnected && m_TcpSockect != null && m_TcpSockect.Connected))
            return;
        try
        {
            // Write blocks the calling thread. Any failure leads to OnDisconnect unless the close
            // was requested locally.
            m_TcpSockect.GetStream().Write(sendBuffer, 0, size);
            m_TcpSockect.GetStream().Flush();
        }
        catch (Exception ex)
        {
            if (!m_IsForceDisconnect)
            {
                Debuger.Log("Disconnect... : " + ex);
                OnDisconnect();
            }
        }
    }

    public override void ExitGame()
    {
        m_Enable = false;

        if (m_IsConnected)
        {
            m_IsForceDisconnect = true;
            m_IsConnected = false;

            if (m_TcpSockect != null)
            {
                m_TcpSockect.Close();
                m_TcpSockect = null;
            }
        }
    }

    private void OnConnectCallBack(IAsyncResult result)
    {
        // A null field means the socket was closed and cleared before this callback ran, so the
        // result is abandoned.
        if (m_TcpSockect == null)
        {
            return;
        }
        try
        {
            // Cleared first so that every exit path below also ends the connecting state.
            m_IsConnecting = false;
            TcpClient tcpClinet = result.AsyncState as TcpClient;
            if (tcpClinet == null || tcpClinet.Client == null || tcpClinet.Connected == false)
            {
                Debug.Log(m_Name + " Connect error...");
                m_StatusCode = StatusCode.ConnectFailed;
                return;
            }
            else
            {
                // EndConnect completes the async operation and surfaces any connect error into the
                // catch below.
                tcpClinet.EndConnect(result);
                Debuger.Log(m_Name + " connect success...");
                m_IsConnected = true;
                m_IsForceDisconnect = false;
                m_StatusCode = StatusCode.Connected;
                // Every read fills from offset 0, so m_ReadBuffer holds only the bytes of the
                // current read cycle.
                tcpClinet.GetStream().BeginRead(m_ReadBuffer.m_Buffer, 0, NetworkDefine.BufferSize, OnReceiveMsg,
                    tcpClinet);
            }
        }
        catch (Exception e)
        {
            Debug.Log(m_Name + " Connect failed...");
            Debug.Log(e.ToString());
            m_StatusCode = StatusCode.ConnectFailed;
        }
    }

    private void OnReceiveMsg(IAsyncResult async)
    {
        if (m_TcpSockect == null)
        {
            return;
        }
        try
        {
            TcpClient client = async.AsyncState as TcpClient;
            if (client == null || client.Client == null || client.Connected == false)
            {
                if (m_IsForceDisconnect == false)
                {
                    Debug.Log(m_Name + " Connect disconnect...");
                    m_StatusCode = StatusCode.Disconnect;
                }
                return;
            }

            // EndRead returns 0 when the peer closes the stream, and that case is handled as a
            // disconnect.
            int readCount = client.GetStream().EndRead(async);
            if (readCount < 1)
            {
                if (!m_IsForceDisconnect)
                {
                    Debuger.Log(m_Name + "Disconnect...");
                    OnDisconnect();
                }
            }
            else
            {
                #region proccess_buffer

                m_ReadBuffer.m_PosIndex = readCount;
                // 数据粘包，一次读取的
                while (m_ReadBuffer.m_PosIndex < NetworkDefine.BufferSize && client.GetStream().DataAvailable)
                {
                    // Bytes already waiting are appended after the first read until the buffer is
                    // full. For example, with a 524288-byte buffer and a 1000-byte first read,
                    // this Read may take up to 523288 bytes at offset 1000.
                    int read_count = client.GetStream().Read(m_ReadBuffer.m_Buffer, m_ReadBuffer.m_PosIndex,
                        NetworkDefine.BufferSize - m_ReadBuffer.m_PosIndex);
                    m_ReadBuffer.m_PosIndex += read_count;
                }

                // Runs on the socket callback thread, before the next BeginRead overwrites the
                // buffer from offset 0.
                OnProcessBuffer(m_ReadBuffer);

                #endregion

                // read next 
                client.GetStream().BeginRead(m_ReadBuffer.m_Buffer, 0, NetworkDefine.BufferSize, OnReceiveMsg, client);
            }
        }
        catch (Exception ex)
        {
            if (!m_IsForceDisconnect)
            {
                Debuger.Log("Disconnect... : " + ex);
                OnDisconnect();
            }
        }
    }

    /// <summary>
    /// Shared teardown for read and send failures: it clears both buffers and reports Disconnect
    /// through m_StatusCode, but leaves m_IsForceDisconnect unchanged.
    /// </summary>
    protected override void OnDisconnect()
    {
        Debuger.Log(m_Name + " Server closed...");
        m_IsHeartBeat = false;
        m_IsConnected = false;
        if (m_TcpSockect != null)
        {
            m_TcpSockect.Close();
            m_TcpSockect = null;
        }

        m_ReadBuffer.Clear();
        m_HandleBuffer.Clear();
        m_StatusCode = StatusCode.Disconnect;
    }
}
