/*
 * Keeps a UDP channel alive by sending the uid as a UTF-8 datagram, receiving datagrams on a
 * background callback, and decoding them on the caller's thread. EndReceive stores the latest
 * datagram in receiveBytes under m_Lock and re-arms the receive. ProcessUDPBytes takes that
 * datagram under the same lock, deserializes an ApcData envelope, LZMA-decompresses its payload
 * when flagged, and dispatches it by function name. If nothing valid arrives for udpConnectTimeOut
 * seconds, ProcessUDPBytes sends the uid again.
 */
using System;
using System.Security.Authentication;
using System.Text;
using System.Net;
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using ProtoBuf.Meta;
using ProtoBuf;
using netData;

//UDP
public class UDPSocket
{
    private UdpClient udpClient;

    private IPEndPoint hostPoint;

    private byte[] receiveBytes;

    /// <summary>
    /// Number of seconds, measured with Time.realtimeSinceStartup, after the last successful
    /// dispatch or uid send before the uid is sent again.
    /// </summary>
    private float udpConnectTimeOut = 3;

    private float udpLastConnectTime;

    private string udpUid;

    protected object m_Lock = new object();

    //初始化UDP服务
    public void InitUDPSocket(string ip, string uid, int port)
    {
        udpClient = new UdpClient();

        hostPoint = new IPEndPoint(IPAddress.Parse(ip), port);

        udpUid = uid;

        // Connect fixes the default remote endpoint, so BeginSend needs no destination and
        // datagrams from other addresses are discarded.
        udpClient.Connect(hostPoint);
        byte[] resultBytes = System.Text.Encoding.UTF8.GetBytes(udpUid);
        udpClient.BeginSend(resultBytes, resultBytes.Length, SendCallback, udpClient);

        udpLastConnectTime = Time.realtimeSinceStartup;

        udpClient.BeginReceive(EndReceive, hostPoint);
    }

    private void EndReceive(IAsyncResult ar)
    {
        try
        {
            if (udpClient != null)
            {
                lock (m_Lock)
                {
                    // A newer datagram overwrites one that has not been processed yet, so each
                    // ProcessUDPBytes call handles at most the latest datagram.
                    receiveBytes = udpClient.EndReceive(ar, ref hostPoint);
                    udpClient.BeginReceive(EndReceive, hostPoint);
                }
            }
        }
        catch (Exception e)
        {
            Debuger.Log(e);
            // Receiving is re-armed even after an error, so one failed datagram does not stop the
            // listener.
            try
            {
                if (udpClient != null)
                {
                    udpClient.BeginReceive(EndReceive, hostPoint);
                }
            }
            catch (Exception ex)
            {
                Debuger.Log(ex);
            }
        }
    }

    private void SendCallback(IAsyncResult ar)
    {
        UdpClient client = ar.AsyncState as UdpClient;
        // If the socket reports that it is not connected after the send, the endpoint is set again
        // and the uid is resent from this callback.
        if (!client.Client.Connected)
        {
            client.Connect(hostPoint);
            byte[] resultBytes = System.Text.Encoding.UTF8.GetBytes(udpUid);
            client.BeginSend(resultBytes, resultBytes.Length, SendCallback, client);
        }
    }

    //处理接收到的数据  
    public void ProcessUDPBytes()
    {
        lock (m_Lock)
        {
            if (receiveBytes != null && receiveBytes.Length > 0)
            {
                MemoryStream ms = new MemoryStream(receiveBytes, 0, receiveBytes.Length);
                // Cleared as soon as it is wrapped, so a later call does not decode the same
                // datagram again.
                receiveBytes = null;
                ApcData apcData =
                    NetworkManager.Instance.GetSeralizer().Deserialize(ms, null, typeof (ApcData)) as ApcData;
                // Failed or undecodable envelopes are dropped and do not refresh
                // udpLastConnectTime, so they still count toward the timeout.
                if (apcData != null && apcData.isSucc)
                {
                    if (apcData.zip)
                    {
                        apcData.bytes = CommonHelper.DeCompressBytesLZMA(apcData.bytes);
                    }
                    ms = new MemoryStream(apcData.bytes);
                    NetMessageDispatcher.Instance.DispatchMessage(apcData.functionName, ms); 

                    udpLastConnectTime = Time.realtimeSinceStartup;
                    
                }

                receiveBytes = null;
            }
        }
        //当超过连接时间时,重新建立
        if (Time.realtimeSinceStartup - udpLastConnectTime > udpConnectTimeOut && udpUid != null && udpClient != null)
        {
            udpClient.Connect(hostPoint); 
            byte[] resultBytes = System.Text.Encoding.UTF8.GetBytes(udpUid);
            udpClient.BeginSend(resultBytes, resultBytes.Length, SendCallback, udpClient);

            // Resetting the timestamp spaces resends by at least udpConnectTimeOut. For example,
            // with no replies and a 3-second timeout, the uid goes out about every 3 seconds while
            // ProcessUDPBytes keeps being called.
            udpLastConnectTime = Time.realtimeSinceStartup;
        }
    }

    public void UDPSocketQuit()
    {
        if (udpClient != null)
        {
            udpClient.Close();
        }

        // Nulling the client makes a late EndReceive callback skip its work and stops the timeout
        // resend in ProcessUDPBytes.
        udpClient = null;
    }
}
