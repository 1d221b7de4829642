using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using netData;
using Xunit;

/// <summary>
/// A second player for the tests: speaks the client's framing to the server stand-in, logs in as a
/// guest (or with a saved uid and token) and keeps every message it receives, in order.
/// </summary>
public class TestClient : IDisposable
{
    private BlockingCollection<ApcData> m_Received = new BlockingCollection<ApcData>();
    public Connection Login;
    public Connection Game;
    public string Uid;
    public string Token;
    public CharInitData Char;

    public static TestClient LogIn(string uid = null, string token = null)
    {
        TestClient client = new TestClient();
        client.Login = client.Connect(18081);
        LoginParamsData login = new LoginParamsData();
        login.userName = uid;
        login.token = token;
        client.Login.Send("pspLogin", login);
        client.Uid = uid;
        client.Token = token;
        if (uid == null)
        {
            QuickParamsData quick = client.Expect<QuickParamsData>("cbQuickReg");
            client.Uid = quick.uid;
            client.Token = quick.token;
        }
        ServerIpData game = client.Expect<ServerIpData>("cbGameIpPort");
        client.Login.Close();
        client.Game = client.Connect(game.port);
        StringData sign = new StringData();
        sign.data = game.sign;
        client.Game.Send("getCharInfo", sign);
        client.Char = client.Expect<CharInitData>("cbEnterGame");
        return client;
    }

    /// <summary>A connection whose messages go to this client's queue.</summary>
    public Connection Connect(int port)
    {
        TcpClient tcp = new TcpClient();
        tcp.Connect("127.0.0.1", port);
        Connection connection = new Connection(tcp);
        new Thread(() =>
        {
            ApcData message;
            while ((message = connection.Read()) != null)
            {
                m_Received.Add(message);
            }
        }) { IsBackground = true }.Start();
        return connection;
    }

    /// <summary>The next message called NAME, skipping others; fails after 10 seconds.</summary>
    public T Expect<T>(string name)
    {
        ApcData message;
        while (m_Received.TryTake(out message, TimeSpan.FromSeconds(10)))
        {
            if (message.functionName == name)
            {
                return (T)Connection.FromBytes(message.bytes, typeof(T));
            }
        }
        Assert.Fail("no " + name + " came");
        return default(T);
    }

    public void Dispose()
    {
        if (Game != null)
        {
            Game.Close();
        }
    }
}
