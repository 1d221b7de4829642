// Stand-in for the game's servers: the login connection, which takes the client's framed requests
// (4-byte big-endian length, then a protobuf ApcData envelope) on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using netData;

public class LoginSide
{
    private TcpListener m_Listener;
    private ProtocolSeralizer m_Seralizer = new ProtocolSeralizer();

    public LoginSide(int port)
    {
        m_Listener = new TcpListener(IPAddress.Loopback, port);
    }

    public void Start()
    {
        m_Listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    private void Accept()
    {
        while (true)
        {
            TcpClient client = m_Listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Reads frames until the client closes, logging each request's name.</summary>
    private void Serve(TcpClient client)
    {
        Stream stream = client.GetStream();
        byte[] header = new byte[4];
        try
        {
            while (ReadFull(stream, header))
            {
                byte[] body = new byte[IPAddress.NetworkToHostOrder(BitConverter.ToInt32(header, 0))];
                if (!ReadFull(stream, body))
                {
                    break;
                }
                ApcData request = (ApcData)m_Seralizer.Deserialize(new MemoryStream(body), null, typeof(ApcData));
                Console.WriteLine("login " + request.functionName + " " + request.bytes.Length + " bytes");
            }
        }
        catch (IOException)
        {
        }
        client.Close();
    }

    private static bool ReadFull(Stream stream, byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n <= 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }
}
