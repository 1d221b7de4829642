// Stand-in for the game's servers: a listener on 127.0.0.1 for one of the client's connections
// (login, game, chat or battle). Each request name has a handler; the body is read as the type the
// handler takes. Handlers of every side run one at a time under the world's lock.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using netData;

public class TcpSide
{
    private TcpListener m_Listener;
    private World m_World;
    private Dictionary<string, Action<Connection, byte[]>> m_Handlers = new Dictionary<string, Action<Connection, byte[]>>();

    public string Name;
    public int Port;

    /// <summary>Runs when a connection of this side closes, under the world's lock.</summary>
    public Action<Connection> OnClose;

    public TcpSide(World world, string name, int port)
    {
        m_World = world;
        Name = name;
        Port = port;
        m_Listener = new TcpListener(IPAddress.Loopback, port);
    }

    /// <summary>Answers the request NAME, whose body is a T.</summary>
    public void On<T>(string name, Action<Connection, T> handler)
    {
        m_Handlers[name] = (connection, bytes) => handler(connection, (T)Connection.FromBytes(bytes, typeof(T)));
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
            Connection connection = new Connection(m_Listener.AcceptTcpClient());
            new Thread(() => Serve(connection)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Reads frames until the client closes, answering each known request.</summary>
    private void Serve(Connection connection)
    {
        ApcData request;
        while ((request = connection.Read()) != null)
        {
            Action<Connection, byte[]> handler;
            if (!m_Handlers.TryGetValue(request.functionName, out handler))
            {
                Console.WriteLine(Name + " " + request.functionName + ": no handler");
                continue;
            }
            lock (m_World)
            {
                try
                {
                    handler(connection, request.bytes);
                }
                catch (Exception e)
                {
                    Console.WriteLine(Name + " " + request.functionName + ": " + e);
                }
            }
        }
        connection.Close();
        lock (m_World)
        {
            if (OnClose != null)
            {
                OnClose(connection);
            }
        }
    }
}
