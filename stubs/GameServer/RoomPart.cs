// Stand-in for the game's servers: custom battle rooms (mode "2"), kept in memory. A room is made,
// set up, listed, joined (with its password where it has one, or by invitation), and its owner
// kicks, hands over, dissolves or starts it; the start sends its members into one online battle.
using System.Collections.Generic;
using netData;

public class RoomPart : GroupPart
{
    private const int PageSize = 8;
    private int m_NextId = 100000;
    private Dictionary<string, RoomInfo> m_Info = new Dictionary<string, RoomInfo>();
    /// <summary>The uids a room with a password lets in: those invited or who gave the password.</summary>
    private Dictionary<string, HashSet<string>> m_Admitted = new Dictionary<string, HashSet<string>>();
    /// <summary>The battle of each started room.</summary>
    private Dictionary<string, MatchedBattle> m_Started = new Dictionary<string, MatchedBattle>();

    public RoomPart(World world) : base(world)
    {
        world.Game.On<IntData>("openBattleRoom", Open);
        world.Game.On<RoomInfo>("modifyRoomInfo", Modify);
        world.Game.On<StringData>("getRoomInfo", (connection, request) => InGroup(connection, room => connection.Send("cbModifyRoomInfo", m_Info[room.roomId])));
        world.Game.On<IntData>("battleRoomList", List);
        world.Game.On<StringData>("joinBattleRoom", Join);
        world.Game.On<DoubleStringData>("verifyRoomPassword", Verify);
        world.Game.On<StringData>("acceptInvite", Accept);
        world.Game.On<StringListData>("invitePlayers", Invite);
        world.Game.On<IntData>("getBattleChar", (connection, request) => Players(connection, false));
        world.Game.On<IntData>("getGeoChar", (connection, request) => Players(connection, true));
        world.Game.On<StringData>("outRoom", (connection, request) => InGroup(connection, room => Remove(room, connection.Char.Uid)));
        world.Game.On<DoubleStringData>("roomRemovePlayer", Kick);
        world.Game.On<StringData>("transformRoomOwner", Transfer);
        world.Game.On<StringData>("dissolveBattleRoom", (connection, request) => Owned(connection, Dissolve));
        world.Game.On<StringData>("startRoomBattle", (connection, request) => Owned(connection, Start));
        System.Action<Connection> closed = world.Game.OnClose;
        world.Game.OnClose = connection =>
        {
            if (closed != null)
            {
                closed(connection);
            }
            if (connection.Char != null)
            {
                Leave(connection.Char.Uid);
            }
        };
    }

    /// <summary>A player as the room, team and invitation lists show one.</summary>
    public static BattleInviteChar Member(ServerChar c, int pos)
    {
        BattleInviteChar member = new BattleInviteChar();
        member.uid = c.Uid;
        member.name = c.Data.name;
        member.lv = c.Data.lv;
        member.region = c.Data.region;
        member.iconUrl = c.Data.iconUrl;
        member.sex = c.Data.sex;
        member.dan = c.Data.dan;
        member.pos = pos;
        return member;
    }

    public static StringData Text(string text)
    {
        StringData data = new StringData();
        data.data = text;
        return data;
    }

    /// <summary>Makes a room with the default settings and its maker as owner, who gets the room
    /// in cbOpenBattleRoom and its settings, as a joiner does.</summary>
    private void Open(Connection connection, IntData request)
    {
        ServerChar c = connection.Char;
        Leave(c.Uid);
        IntoGameBattleRoome room = new IntoGameBattleRoome();
        room.roomId = (++m_NextId).ToString();
        room.cuid = c.Uid;
        room.charList.Add(Member(c, 1));
        RoomInfo info = new RoomInfo();
        info.roomType = 1;
        info.roomTime = 10;
        m_Groups[room.roomId] = room;
        m_Info[room.roomId] = info;
        m_Admitted[room.roomId] = new HashSet<string>();
        m_GroupOf[c.Uid] = room.roomId;
        connection.Send("cbOpenBattleRoom", room);
        connection.Send("cbModifyRoomInfo", info);
    }

    private void Modify(Connection connection, RoomInfo request)
    {
        Owned(connection, room =>
        {
            m_Info[room.roomId] = request;
            Broadcast(room, "cbModifyRoomInfo", request);
        });
    }

    private void List(Connection connection, IntData request)
    {
        BattleRoomsData page = new BattleRoomsData();
        page.total = m_Groups.Count;
        int index = 0;
        foreach (IntoGameBattleRoome room in m_Groups.Values)
        {
            if (index++ / PageSize != request.data)
            {
                continue;
            }
            RoomInfo info = m_Info[room.roomId];
            BattleRoomData row = new BattleRoomData();
            row.id = room.roomId;
            row.name = info.roomName;
            row.nowNum = room.charList.Count;
            row.roomType = info.roomType;
            row.roomTime = info.roomTime;
            row.password = !string.IsNullOrEmpty(info.password);
            if (m_Started.ContainsKey(room.roomId))
            {
                row.ip = World.Host;
                row.port = m_World.Battle.Port;
            }
            page.roomList.Add(row);
        }
        connection.Send("cbBattleRoomList", page);
    }

    /// <summary>"battle" for a room that is fighting, else "room" (then the client accepts).</summary>
    private string State(string roomId)
    {
        return m_Started.ContainsKey(roomId) ? "battle" : "room";
    }

    private void Join(Connection connection, StringData request)
    {
        RoomInfo info;
        if (request.data == null || !m_Info.TryGetValue(request.data, out info))
        {
            connection.Refuse("5");
            return;
        }
        bool locked = !string.IsNullOrEmpty(info.password) && !m_Admitted[request.data].Contains(connection.Char.Uid);
        connection.Send("cbJoinRoom", Text(locked ? "password" : State(request.data)));
    }

    /// <summary>A wrong password is refused (ErrorCodeConfig 1); the right one admits the player.</summary>
    private void Verify(Connection connection, DoubleStringData request)
    {
        RoomInfo info;
        if (request.key == null || !m_Info.TryGetValue(request.key, out info))
        {
            connection.Refuse("5");
            return;
        }
        if (info.password != request.value)
        {
            connection.Refuse("1");
            return;
        }
        m_Admitted[request.key].Add(connection.Char.Uid);
        connection.Send("cbVerifyRoom", Text(State(request.key)));
    }

    /// <summary>
    /// Enters the room: the newcomer gets cbEnterRoom (which opens the room view), then the whole
    /// room in cbOpenBattleRoom and its settings; the members already there get cbEnterRoom.
    /// </summary>
    private void Accept(Connection connection, StringData request)
    {
        ServerChar c = connection.Char;
        IntoGameBattleRoome room;
        if (request.data == null || !m_Groups.TryGetValue(request.data, out room))
        {
            connection.Refuse("5");
            return;
        }
        if (!string.IsNullOrEmpty(m_Info[room.roomId].password) && !m_Admitted[room.roomId].Contains(c.Uid))
        {
            connection.Refuse("1");
            return;
        }
        BattleInviteChar member = room.charList.Find(m => m.uid == c.Uid);
        if (member == null)
        {
            Leave(c.Uid);
            member = Member(c, room.charList.Count + 1);
            Broadcast(room, "cbEnterRoom", member);
            room.charList.Add(member);
            m_GroupOf[c.Uid] = room.roomId;
        }
        connection.Send("cbEnterRoom", member);
        connection.Send("cbOpenBattleRoom", room);
        connection.Send("cbModifyRoomInfo", m_Info[room.roomId]);
    }

    /// <summary>Sends each online invitee (by uid) cbInviteInfo and lets them in.</summary>
    private void Invite(Connection connection, StringListData request)
    {
        InGroup(connection, room =>
        {
            InviteInfo invitation = new InviteInfo();
            invitation.name = connection.Char.Data.name;
            invitation.roomId = room.roomId;
            IntData sent = new IntData();
            foreach (string uid in request.list)
            {
                ServerChar invitee;
                if (m_World.ByUid.TryGetValue(uid, out invitee) && invitee.Online)
                {
                    m_Admitted[room.roomId].Add(uid);
                    invitee.Push("cbInviteInfo", invitation);
                    sent.data++;
                }
            }
            connection.Send("cbInvitePlayers", sent);
        });
    }

    /// <summary>The players online to invite, but the sender; NEARBY keeps those of its region.</summary>
    private void Players(Connection connection, bool nearby)
    {
        BattleInviteChars players = new BattleInviteChars();
        foreach (ServerChar c in m_World.ByUid.Values)
        {
            if (c.Online && c != connection.Char && (!nearby || c.Data.region == connection.Char.Data.region))
            {
                players.charList.Add(Member(c, 0));
            }
        }
        connection.Send("cbBattleChar", players);
    }

    /// <summary>Takes UID out of its room, if any, telling those left (cbOutRoom), not UID: its
    /// client, which is making or joining another room, would take that for a kick.</summary>
    private void Leave(string uid)
    {
        string roomId;
        if (m_GroupOf.TryGetValue(uid, out roomId))
        {
            Remove(m_Groups[roomId], uid, false);
        }
    }

    /// <summary>Takes UID out of ROOM, telling those left (cbOutRoom) and UID itself if TELL.</summary>
    private void Remove(IntoGameBattleRoome room, string uid, bool tell = true)
    {
        BattleInviteChar member = room.charList.Find(m => m.uid == uid);
        if (member == null)
        {
            return;
        }
        room.charList.Remove(member);
        Broadcast(room, "cbOutRoom", Text(uid));
        if (tell)
        {
            m_World.ByUid[uid].Push("cbOutRoom", Text(uid));
        }
        m_GroupOf.Remove(uid);
        if (room.charList.Count == 0)
        {
            Dissolve(room);
        }
        else if (room.cuid == uid)
        {
            room.cuid = room.charList[0].uid;
            Broadcast(room, "cbRoomOwner", Text(room.cuid));
        }
    }

    private void Kick(Connection connection, DoubleStringData request)
    {
        Owned(connection, room =>
        {
            if (!room.charList.Exists(m => m.uid == request.value))
            {
                connection.Refuse("1");
                return;
            }
            Remove(room, request.value);
        });
    }

    private void Transfer(Connection connection, StringData request)
    {
        Owned(connection, room =>
        {
            if (room.charList.Exists(m => m.uid == request.data))
            {
                room.cuid = request.data;
            }
            Broadcast(room, "cbRoomOwner", Text(room.cuid));
        });
    }

    private void Dissolve(IntoGameBattleRoome room)
    {
        Broadcast(room, "cbDissolveRoom", Text(room.roomId));
        foreach (BattleInviteChar member in room.charList)
        {
            m_GroupOf.Remove(member.uid);
        }
        m_Groups.Remove(room.roomId);
        m_Info.Remove(room.roomId);
        m_Admitted.Remove(room.roomId);
        m_Started.Remove(room.roomId);
    }

    /// <summary>
    /// Starts the room's battle: each member is matched into it (World.Matched) and gets
    /// cbOpenRoomSucc, upon which its client asks the battle connection's part to enter. The room
    /// lists as fighting until the battle is over.
    /// </summary>
    private void Start(IntoGameBattleRoome room)
    {
        MatchedBattle battle = new MatchedBattle(1);
        battle.Room = room.roomId;
        battle.Seconds = m_Info[room.roomId].roomTime * 60;
        battle.Over = (seat, place) => m_Started.Remove(room.roomId);
        foreach (BattleInviteChar member in room.charList)
        {
            ServerChar c = m_World.ByUid[member.uid];
            battle.TeamOf[c.Cid] = 0;
            m_World.Matched[c.Cid] = battle;
        }
        m_Started[room.roomId] = battle;
        Broadcast(room, "cbOpenRoomSucc", m_World.Address(m_World.Battle, room.roomId));
    }
}
