/*
 * Tests core framework pieces in isolation. The first test covers the TCP connection's framing,
 * handler dispatch and blocking flag against a loopback listener. The second forces a view open
 * through a logic event, and the third checks the state switch that reloads the current state
 * behind a loading view. Frame builds the wire format the connection reads: a 4-byte big-endian
 * length, then an ApcData envelope that holds the handler name and the serialized body.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using netData;
using Xunit;

public class FrameworkTests
{
    /// <summary>A plain connection that tells whether it waits for a blocking reply.</summary>
    class ProbeConnect : NetworkConnect
    {
        public bool Blocking
        {
            // m_IsBlocking belongs to the base connection; this property only exposes it for the
            // asserts.
            get { return m_IsBlocking; }
        }
    }

    static byte[] Frame(string name, object body)
    {
        MemoryStream bytes = new MemoryStream();
        NetworkManager.Instance.GetSeralizer().Serialize(bytes, body);
        ApcData envelope = new ApcData();
        envelope.functionName = name;
        envelope.bytes = bytes.ToArray();
        MemoryStream frame = new MemoryStream();
        NetworkManager.Instance.GetSeralizer().Serialize(frame, envelope);
        // HostToNetworkOrder makes the length big-endian, so on a little-endian host a 300-byte
        // frame is prefixed 00 00 01 2C.
        byte[] length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)frame.Length));
        MemoryStream all = new MemoryStream();
        all.Write(length, 0, 4);
        frame.WriteTo(all);
        return all.ToArray();
    }

    [Fact]
    public void FramedReplyReachesItsHandlerAndUnblocksTheRequest()
    {
        GameRun.Boot();
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        ProbeConnect net = new ProbeConnect();
        NetworkAdresss adress;
        adress.ip = "127.0.0.1";
        // The listener was bound to port 0 so the system picks a free one; the real port is read
        // back here after Start.
        adress.port = ((IPEndPoint)server.LocalEndpoint).Port;
        adress.url = string.Empty;
        net.ConnectToServer(adress, null);
        TcpClient peer = server.AcceptTcpClient();
        object received = null;
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbProbe", msg => received = msg);
        // The map pairs the probe request with the cbProbe reply, which is what clears the
        // blocking flag asserted below.
        NetMessageDispatcher.Instance.AddNetMsgMap("probe", "cbProbe");
        // Each pumped frame calls Update by hand, which is what advances this connection.
        Assert.True(GameRun.Pump(() => { net.Update(); return net.IsConnected(); }));

        net.Send("probe", new IntData());
        // Sending a mapped request sets the blocking flag until its reply is handled.
        Assert.True(net.Blocking);
        IntData reply = new IntData();
        reply.data = 42;
        byte[] frame = Frame("cbProbe", reply);
        peer.GetStream().Write(frame, 0, frame.Length);

        Assert.True(GameRun.Pump(() => { net.Update(); return received != null; }));
        Assert.Equal(42, Assert.IsType<IntData>(received).data);
        Assert.False(net.Blocking);

        // A reply larger than the receive buffer arrives whole, and the one behind it still parses.
        string text = null;
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbBig", msg => text = ((StringData)msg).data);
        StringData big = new StringData();
        // A body of BufferSize characters makes the frame larger than one buffer, so the reader
        // has to join several reads.
        big.data = new string('s', NetworkDefine.BufferSize);
        MemoryStream burst = new MemoryStream();
        burst.Write(Frame("cbBig", big));
        reply.data = 7;
        // Both frames go out in one write, so the second begins inside the same stream data that
        // ends the first.
        burst.Write(Frame("cbProbe", reply));
        peer.GetStream().Write(burst.ToArray(), 0, (int)burst.Length);
        // The probe's 7 arriving shows the big frame was consumed whole before it.
        Assert.True(GameRun.Pump(() => { net.Update(); return ((IntData)received).data == 7; }));
        Assert.Equal(NetworkDefine.BufferSize, text.Length);
        net.Disconnect();
        server.Stop();
    }

    [Fact]
    public void ForcedEventOpensAViewThatIsNotShownAndDeliversThePackage()
    {
        GameRun.Boot();
        Assert.False(GUIManager.Instance.IsViewEnabled<ModePopView>());

        LogicEventDispatcher.Instance.SendLogicEventForce<ModePopView>(LogicEventType.PopMode, "Server is busy", null, null);

        Assert.True(GUIManager.Instance.IsViewEnabled<ModePopView>());
        Assert.Contains("Server is busy", Player.Look());
        Assert.True(Player.Tap("ModePopView/BtnSure"));
        Assert.False(GUIManager.Instance.IsViewEnabled<ModePopView>());
    }

    [Fact]
    public void EnteringAStateExitsTheCurrentOneFirst()
    {
        GameRun.Lobby();
        GameState menu = GameMain.Instance.CurrentState;

        // Entering GameMenu while already in it still runs exit, then enter: the last and the
        // current state are one object, and its load restarts behind LoadingView.
        GameMain.Instance.EnterGameState<GameMenu>();

        Assert.Same(menu, GameMain.Instance.LastGameState);
        Assert.Same(menu, GameMain.Instance.CurrentState);
        Assert.False(menu.IsLoadFinished);
        Assert.True(GUIManager.Instance.IsViewEnabled<LoadingView>());
        Assert.True(GameRun.Pump(() => menu.IsLoadFinished));
        // Once loading finishes, the loading view closes again.
        Assert.False(GUIManager.Instance.IsViewEnabled<LoadingView>());
    }
}
