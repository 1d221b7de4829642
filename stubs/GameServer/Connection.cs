// Stand-in for the game's servers: one client connection with the client's own framing (4-byte
// big-endian length, then a protobuf ApcData envelope whose functionName names the message).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using netData;

public class Connection
{
    private static ProtocolSeralizer s_Seralizer = new ProtocolSeralizer();
    private TcpClient m_Client;
    private Stream m_Stream;
    private object m_SendLock = new object();

    /// <summary>The character this connection speaks for, once it has identified itself.</summary>
    public ServerChar Char;

    public Connection(TcpClient client)
    {
        m_Client = client;
        m_Stream = client.GetStream();
    }

    public bool IsOpen
    {
        get { return m_Client.Connected; }
    }

    /// <summary>Serializes BODY under NAME and writes one frame; a closed connection drops it.</summary>
    public void Send(string name, object body)
    {
        ApcData apc = new ApcData();
        apc.functionName = name;
        apc.bytes = ToBytes(body);
        byte[] frame = ToBytes(apc);
        byte[] header = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(frame.Length));
        lock (m_SendLock)
        {
            try
            {
                m_Stream.Write(header, 0, 4);
                m_Stream.Write(frame, 0, frame.Length);
            }
            catch (Exception)
            {
                Close();
            }
        }
    }

    /// <summary>cbError with an ErrorCodeConfig id, whose text the client shows; it also ends the
    /// client's wait for a reply.</summary>
    public void Refuse(string code)
    {
        StringData error = new StringData();
        error.data = code;
        Send("cbError", error);
    }

    /// <summary>The next frame's envelope, or null when the peer has closed.</summary>
    public ApcData Read()
    {
        byte[] header = new byte[4];
        if (!ReadFull(header))
        {
            return null;
        }
        byte[] body = new byte[IPAddress.NetworkToHostOrder(BitConverter.ToInt32(header, 0))];
        if (!ReadFull(body))
        {
            return null;
        }
        return (ApcData)FromBytes(body, typeof(ApcData));
    }

    public void Close()
    {
        m_Client.Close();
    }

    public static byte[] ToBytes(object body)
    {
        MemoryStream stream = new MemoryStream();
        s_Seralizer.Serialize(stream, body);
        return stream.ToArray();
    }

    public static object FromBytes(byte[] bytes, Type type)
    {
        return s_Seralizer.Deserialize(new MemoryStream(bytes ?? new byte[0]), null, type);
    }

    private bool ReadFull(byte[] buffer)
    {
        int read = 0;
        try
        {
            while (read < buffer.Length)
            {
                int n = m_Stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }
}
