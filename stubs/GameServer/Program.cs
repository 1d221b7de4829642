// Stand-in for the game's servers: reads the command line, starts the HTTP side and the login,
// game, chat and battle connections on 127.0.0.1 and runs until stopped.
using System;
using System.Threading;

public class Program
{
    public static void Main(string[] args)
    {
        Start(args);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Options come in pairs: --port (HTTP, 18080), --login-port (the login connection, announced in
    /// the server-info reply, 18081), --game-port (18082), --chat-port (18083), --battle-port (18084),
    /// --psp (the channel id the channel config lists, 1001), --version (the server version; above
    /// the client's LocalVersion it asks for an update, 1.0.0), --gift-code (the one valid gift code,
    /// GIFT100), --maintenance (a tip text: the server is in maintenance), --sdk-port (the 2144
    /// sign-in service stand-in, an HTTP proxy for its URLs, 18085), --udp-port (the battle's UDP
    /// port, 18086) and --battle-time (seconds a battle lasts; the battlefield's own by default).
    /// </summary>
    public static World Start(string[] args)
    {
        int port = 18080;
        int loginPort = 18081;
        int gamePort = 18082;
        int chatPort = 18083;
        int battlePort = 18084;
        int sdkPort = 18085;
        string psp = "1001";
        string version = "1.0.0";
        string giftCode = "GIFT100";
        string maintenanceTip = string.Empty;
        int udpPort = 18086;
        int battleSeconds = 0;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            string value = args[i + 1];
            switch (args[i])
            {
                case "--port":
                    port = int.Parse(value);
                    break;
                case "--login-port":
                    loginPort = int.Parse(value);
                    break;
                case "--game-port":
                    gamePort = int.Parse(value);
                    break;
                case "--chat-port":
                    chatPort = int.Parse(value);
                    break;
                case "--battle-port":
                    battlePort = int.Parse(value);
                    break;
                case "--sdk-port":
                    sdkPort = int.Parse(value);
                    break;
                case "--psp":
                    psp = value;
                    break;
                case "--version":
                    version = value;
                    break;
                case "--gift-code":
                    giftCode = value;
                    break;
                case "--maintenance":
                    maintenanceTip = value;
                    break;
                case "--udp-port":
                    udpPort = int.Parse(value);
                    break;
                case "--battle-time":
                    battleSeconds = int.Parse(value);
                    break;
                default:
                    Console.WriteLine("GameServer: unknown option " + args[i]);
                    break;
            }
        }

        World world = new World();
        world.Login = new TcpSide(world, "login", loginPort);
        world.Game = new TcpSide(world, "game", gamePort);
        world.Chat = new TcpSide(world, "chat", chatPort);
        world.Battle = new TcpSide(world, "battle", battlePort);
        world.BattleSeconds = battleSeconds;
        new LoginSide(world);
        new GameSide(world);
        new MailPart(world);
        new SignInPart(world);
        new StorePart(world);
        ActivityPart activity = new ActivityPart(world, port);
        new RoomPart(world);
        new TeamPart(world);
        new DanPart(world);
        new SoloPart(world);
        new ProfilePart(world, new FriendPart(world));
        SignInService signIn = new SignInService(world, sdkPort, "http://127.0.0.1:" + port + "/ota/");
        new AccountPart(world, signIn);
        new BattlePart(world, udpPort);
        new ChatPart(world);
        new HttpSide(port, loginPort, psp, version, giftCode, maintenanceTip, activity.Share).Start();
        world.Login.Start();
        world.Game.Start();
        world.Chat.Start();
        world.Battle.Start();
        signIn.Start();
        Console.WriteLine("GameServer: http://127.0.0.1:" + port + "/ (login " + loginPort + ", game " + gamePort + ", chat " + chatPort + ", battle " + battlePort + ", udp " + udpPort + ", sign-in service proxy " + sdkPort + ")");
        return world;
    }
}
