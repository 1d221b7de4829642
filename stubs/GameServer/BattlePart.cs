// Stand-in for the game's servers: the battles. The game connection's battle entries seat the
// character in a battle and answer with the battle connection's address and a sign; on the battle
// connection the client starts or watches, steers, revives and leaves. A timer runs every battle a
// tick at a time; "p" goes over UDP to the port the client names by its uid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using netData;

public class BattlePart
{
    public World World;
    private UdpClient m_Udp;
    private int m_UdpPort;
    // The client's UDP address by account uid, from its registration datagram.
    private Dictionary<string, IPEndPoint> m_UdpOf = new Dictionary<string, IPEndPoint>();
    // Every seat handed out, by sign, until it leaves.
    private Dictionary<string, BattleSnake> m_Seats = new Dictionary<string, BattleSnake>();
    private List<BattleRoom> m_Rooms = new List<BattleRoom>();
    private long m_NextRoom;

    public BattlePart(World world, int udpPort)
    {
        World = world;
        m_UdpPort = udpPort;
        world.Game.On<StringData>("enterBattle", EnterBattle);
        // Team and ranked matches name their room; battlefields 3 and 4 end with the team and
        // ranked results.
        world.Game.On<LongData>("enterTeamBattle", (connection, request) => Enter(connection, "team" + request.data, 3));
        world.Game.On<LongData>("enterDanBattle", (connection, request) => Enter(connection, "dan" + request.data, 4));
        world.Game.On<StringData>("sureJoinBattleRoom", (connection, request) => Enter(connection, "room" + request.data, 1));
        world.Game.On<StringData>("watchBattle", WatchBattle);
        world.Battle.On<StringData>("startBattle", (connection, request) => Start(connection, request.data, false));
        world.Battle.On<StringData>("onlookersBattle", (connection, request) => Start(connection, request.data, true));
        world.Battle.On<IntData>("heart", (connection, request) => connection.Send("h", new IntData()));
        world.Battle.On<FloatData>("moveTo", (connection, request) => Steer(connection, request.data, null));
        world.Battle.On<BoolData>("moveAccel", (connection, request) => Steer(connection, null, request.data));
        world.Battle.On<DoubleLongData>("snakeInfo", SnakeInfo);
        world.Battle.On<IntData>("reviveSnake", Revive);
        world.Battle.On<IntData>("exitBattle", ExitBattle);
        world.Battle.OnClose = connection =>
        {
            BattleSnake seat = SeatOf(connection);
            if (seat != null)
            {
                Leave(seat);
            }
        };
        m_Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
        new Thread(ReadUdp) { IsBackground = true }.Start();
        new Thread(Run) { IsBackground = true }.Start();
    }

    /// <summary>Road points for ENERGY, as the client's GrowUpConfig lookup counts them.</summary>
    public int GrowUp(int energy)
    {
        int length = 0;
        foreach (XElement row in ConfigTable.Elements("GrowUpConfig"))
        {
            if (energy < (int)row.Attribute("energy"))
            {
                return (int)row.Attribute("length") - 1;
            }
            length = (int)row.Attribute("length");
        }
        return length;
    }

    /// <summary>The snake with the skins its character wears: the suit's group (eye, head,
    /// body), then necklace, boost and trail.</summary>
    public SnakeData Data(BattleSnake snake)
    {
        int[] skins = new int[] { 101, 201, 301, 0, 0, 0 };
        foreach (ItemData item in snake.Char.Data.itemList.Where(item => item.isEquip))
        {
            XElement row = ConfigTable.Elements("ItemConfig").FirstOrDefault(desc => (int)desc.Attribute("id") == item.tempId);
            int subType = row == null ? -1 : (int)row.Attribute("subType");
            if (subType == 0 || subType == 1)
            {
                int[] group = ((string)row.Attribute("groupSource")).Split('#').Select(int.Parse).ToArray();
                Array.Copy(group, skins, Math.Min(3, group.Length));
            }
            else if (subType >= 3 && subType <= 5)
            {
                skins[subType] = item.tempId;
            }
        }
        return snake.Data(skins);
    }

    private void EnterBattle(Connection connection, StringData request)
    {
        if (string.IsNullOrEmpty(request.data))
        {
            Enter(connection, null, 1);
            return;
        }
        // A friend's battle, named by the friend's cid.
        BattleRoom room = m_Rooms.FirstOrDefault(r => r.Snakes.Any(s => s.Char.Cid == request.data) && r.Snakes.Count < r.MaxPlayers);
        if (room == null)
        {
            connection.Refuse("5");
            return;
        }
        Seat(connection, "cbEnterBattle", room, null);
    }

    /// <summary>A seat in the running battle of KEY on battlefield TEMPID with room for one
    /// more, or in a new one. A custom room's start, a team match or a ranked match (World.Matched) takes its player
    /// into the battle it made, whichever of these requests it comes with.</summary>
    private void Enter(Connection connection, string key, int tempId)
    {
        MatchedBattle matched = null;
        if (connection.Char != null && World.Matched.Remove(connection.Char.Cid, out matched))
        {
            key = matched.Room != null ? "room" + matched.Room : "matched" + matched.Id;
            tempId = matched.TempId;
        }
        BattleRoom room = m_Rooms.FirstOrDefault(r => r.Key == key && r.TempId == tempId && r.Snakes.Count < r.MaxPlayers);
        if (room == null)
        {
            room = new BattleRoom(this, ++m_NextRoom, key, tempId, matched != null && matched.Seconds > 0 ? matched.Seconds : World.BattleSeconds);
            room.Matched = matched;
            m_Rooms.Add(room);
        }
        Seat(connection, "cbEnterBattle", room, null);
    }

    private void WatchBattle(Connection connection, StringData request)
    {
        foreach (BattleRoom room in m_Rooms)
        {
            BattleSnake watched = room.Snakes.FirstOrDefault(s => s.Char.Cid == request.data);
            if (watched != null)
            {
                Seat(connection, "cbWatchBattle", room, watched);
                return;
            }
        }
        connection.Refuse("5");
    }

    /// <summary>Answers REPLY with the battle connection's address, the UDP port and a new sign
    /// for a seat in ROOM (an onlooker's if WATCHED is set); a seat the character held before is
    /// left. A room battle's sign carries "|", which tells the client the room has started.</summary>
    private void Seat(Connection connection, string reply, BattleRoom room, BattleSnake watched)
    {
        ServerChar c = connection.Char;
        if (c == null)
        {
            return;
        }
        foreach (BattleSnake old in m_Seats.Values.Where(s => s.Char == c).ToList())
        {
            Leave(old);
        }
        BattleSnake seat = new BattleSnake();
        seat.Char = c;
        seat.Room = room;
        seat.Watched = watched;
        seat.Sign = World.NewToken() + (room.Key != null && room.Key.StartsWith("room") ? "|" + room.Key.Substring(4) : string.Empty);
        m_Seats[seat.Sign] = seat;
        ServerIpData address = World.Address(World.Battle, seat.Sign);
        address.udp = m_UdpPort;
        connection.Send(reply, address);
    }

    /// <summary>startBattle ("s") and onlookersBattle ("o"): the seat of SIGN takes its place,
    /// or takes it again after a reconnect, and gets the field.</summary>
    private void Start(Connection connection, string sign, bool watch)
    {
        BattleSnake seat;
        if (!m_Seats.TryGetValue(sign ?? string.Empty, out seat) || !m_Rooms.Contains(seat.Room))
        {
            StringData gone = new StringData();
            gone.data = "5";
            connection.Send("cbBKick", gone);
            return;
        }
        BattleRoom room = seat.Room;
        seat.Conn = connection;
        connection.Char = seat.Char;
        if (seat.Watched == null && !room.Snakes.Contains(seat))
        {
            room.Join(seat);
        }
        else if (seat.Watched != null && !room.Onlookers.Contains(seat))
        {
            room.Onlookers.Add(seat);
        }
        connection.Send(watch ? "o" : "s", room.Room(seat));
        if (seat.Watched != null)
        {
            IntData lookers = new IntData();
            lookers.data = room.Onlookers.Count(o => o.Watched == seat.Watched);
            foreach (BattleSnake viewer in room.Viewers().Where(v => v.Self == seat.Watched))
            {
                viewer.Conn.Send("a", lookers);
            }
        }
    }

    private BattleSnake SeatOf(Connection connection)
    {
        return m_Seats.Values.FirstOrDefault(seat => seat.Conn == connection);
    }

    private void Steer(Connection connection, float? angle, bool? accel)
    {
        BattleSnake seat = SeatOf(connection);
        if (seat != null && seat.Watched == null)
        {
            seat.ToAngle = angle ?? seat.ToAngle;
            seat.Accel = accel ?? seat.Accel;
        }
    }

    private void SnakeInfo(Connection connection, DoubleLongData request)
    {
        BattleSnake seat = SeatOf(connection);
        BattleSnake snake = seat == null ? null : seat.Room.Snakes.FirstOrDefault(s => s.Id == request.value && !s.Dead);
        if (snake != null)
        {
            connection.Send("cbSnakeInfo", Data(snake));
        }
    }

    private void Revive(Connection connection, IntData request)
    {
        BattleSnake seat = SeatOf(connection);
        if (seat != null && seat.Watched == null && m_Rooms.Contains(seat.Room))
        {
            seat.Room.Revive(seat);
        }
    }

    private void ExitBattle(Connection connection, IntData request)
    {
        BattleSnake seat = SeatOf(connection);
        if (seat != null)
        {
            Leave(seat);
        }
        connection.Send("cbExitBattle", new IntData());
    }

    /// <summary>The seat leaves its battle; a finished battle's figures go to the client now.</summary>
    private void Leave(BattleSnake seat)
    {
        seat.Room.Leave(seat);
        m_Seats.Remove(seat.Sign);
        m_UdpOf.Remove(seat.Char.Uid);
        if (seat.Up != null)
        {
            seat.Char.Push("cbEndBattleUp", seat.Up);
        }
    }

    /// <summary>"p" by UDP, one ApcData a datagram as UDPSocket reads it, once the client has
    /// named its UDP port; by the battle connection before that.</summary>
    public void SendMoves(BattleSnake seat, SnakesMoveData moves)
    {
        IPEndPoint to;
        if (!m_UdpOf.TryGetValue(seat.Char.Uid, out to))
        {
            seat.Conn.Send("p", moves);
            return;
        }
        ApcData apc = new ApcData();
        apc.functionName = "p";
        apc.bytes = Connection.ToBytes(moves);
        byte[] datagram = Connection.ToBytes(apc);
        m_Udp.Send(datagram, datagram.Length, to);
    }

    /// <summary>The registration datagram is the uid's bytes.</summary>
    private void ReadUdp()
    {
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                byte[] uid = m_Udp.Receive(ref from);
                lock (World)
                {
                    if (!from.Equals(m_UdpOf.GetValueOrDefault(Encoding.UTF8.GetString(uid))))
                    {
                        Console.WriteLine("battle udp " + Encoding.UTF8.GetString(uid) + " at " + from);
                    }
                    m_UdpOf[Encoding.UTF8.GetString(uid)] = from;
                }
            }
            catch (SocketException)
            {
            }
        }
    }

    /// <summary>Every tick, each battle steps; one past its time sends the results and closes,
    /// as does one nobody holds a seat in.</summary>
    private void Run()
    {
        while (true)
        {
            Thread.Sleep((int)(BattleRoom.Tick * 1000));
            lock (World)
            {
                foreach (BattleRoom room in m_Rooms.ToList())
                {
                    try
                    {
                        if (!m_Seats.Values.Any(seat => seat.Room == room))
                        {
                            m_Rooms.Remove(room);
                        }
                        else if (!room.Step())
                        {
                            room.Over();
                            m_Rooms.Remove(room);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("battle " + room.Id + ": " + e);
                        m_Rooms.Remove(room);
                    }
                }
            }
        }
    }
}
