// Stand-in for the game's servers: chat. After cbEnterGame the game connection pushes cbChatIpPort
// (the chat connection's address, the sign naming the first room that is not full); the client
// enters with intoChatServer and may move with switchChatRoom. chat on the chat connection goes to
// everyone in the sender's room, or to the sender and the partner for a private message; chat on the
// game connection is a horn: it costs one horn item and goes to every player online.
using System;
using System.Collections.Generic;
using netData;

public class ChatPart
{
    /// <summary>The horn (ItemConfig 900001 "Horn").</summary>
    public const int HornId = 900001;
    public const int RoomSize = 50;
    public static readonly string[] Rooms = { "room_1", "room_2", "room_3" };
    private World m_World;
    // The room each chat connection is in, once it has entered.
    private Dictionary<Connection, string> m_RoomOf = new Dictionary<Connection, string>();

    public ChatPart(World world)
    {
        m_World = world;
        world.OnEnterGame.Add(c => c.Push("cbChatIpPort", world.Address(world.Chat, FreeRoom())));
        world.Game.On<IntData>("chatRoomList", RoomList);
        world.Game.On<ChatData>("chat", Horn);
        world.Chat.On<DoubleStringData>("intoChatServer", IntoChatServer);
        world.Chat.On<DoubleStringData>("switchChatRoom", SwitchChatRoom);
        world.Chat.On<ChatData>("chat", Chat);
        world.Chat.OnClose = connection => m_RoomOf.Remove(connection);
    }

    private int Count(string room)
    {
        int count = 0;
        foreach (string r in m_RoomOf.Values)
        {
            if (r == room)
            {
                count++;
            }
        }
        return count;
    }

    private string FreeRoom()
    {
        return Array.Find(Rooms, room => Count(room) < RoomSize) ?? Rooms[0];
    }

    private void RoomList(Connection connection, IntData request)
    {
        ChatRoomsData list = new ChatRoomsData();
        for (int i = 0; i < Rooms.Length; i++)
        {
            ChatRoomData room = new ChatRoomData();
            room.sign = Rooms[i];
            room.name = "Channel " + (i + 1);
            room.maxNum = RoomSize;
            room.nowNum = Count(Rooms[i]);
            room.ip = World.Host;
            room.port = m_World.Chat.Port;
            list.roomList.Add(room);
        }
        connection.Send("cbChatRoomList", list);
    }

    /// <summary>key = cid (online on the game connection), value = the room sign. A character
    /// entering again kicks its older chat connection (cbChatKick 4).</summary>
    private void IntoChatServer(Connection connection, DoubleStringData request)
    {
        ServerChar c;
        string code = null;
        if (!m_World.ByCid.TryGetValue(request.key ?? string.Empty, out c) || !c.Online)
        {
            code = "1";
        }
        else if (Array.IndexOf(Rooms, request.value) < 0)
        {
            code = "5";
        }
        if (code != null)
        {
            Kick(connection, code);
            return;
        }
        foreach (Connection other in new List<Connection>(m_RoomOf.Keys))
        {
            if (other.Char == c && other != connection)
            {
                Kick(other, "4");
            }
        }
        connection.Char = c;
        m_RoomOf[connection] = request.value;
    }

    private void Kick(Connection connection, string code)
    {
        StringData kick = new StringData();
        kick.data = code;
        connection.Send("cbChatKick", kick);
        m_RoomOf.Remove(connection);
    }

    private void SwitchChatRoom(Connection connection, DoubleStringData request)
    {
        string room;
        if (!m_RoomOf.TryGetValue(connection, out room) || Array.IndexOf(Rooms, request.value) < 0
            || (room != request.value && Count(request.value) >= RoomSize))
        {
            connection.Refuse("1");
            return;
        }
        m_RoomOf[connection] = request.value;
        connection.Send("cbSwitchChatRoom", new IntData());
    }

    /// <summary>The message as the server passes it on: sender, sex and time from the server.</summary>
    private static void Stamp(ChatData message, ServerChar from)
    {
        message.uid = from.Uid;
        message.name = from.Data.name;
        message.sex = from.Data.sex;
        message.lv = from.Data.lv;
        message.atTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    private void Chat(Connection connection, ChatData message)
    {
        string room;
        if (!m_RoomOf.TryGetValue(connection, out room))
        {
            connection.Refuse("1");
            return;
        }
        Stamp(message, connection.Char);
        ServerChar to = null;
        if (message.type == (int)ChatType.PrivateChatType)
        {
            m_World.ByUid.TryGetValue(message.toUid ?? string.Empty, out to);
            message.toName = to != null ? to.Data.name : null;
        }
        foreach (KeyValuePair<Connection, string> member in m_RoomOf)
        {
            bool common = message.type == (int)ChatType.CommonalityType && member.Value == room;
            if (member.Key == connection || common || (to != null && member.Key.Char == to))
            {
                member.Key.Send("cbChat", message);
            }
        }
    }

    /// <summary>A horn: one horn item less (cbUseItemUp, isHorn 1), then cbChat to everyone online.</summary>
    private void Horn(Connection connection, ChatData message)
    {
        ServerChar c = connection.Char;
        ItemData horn = c == null ? null : c.FindItem(HornId);
        if (horn == null || horn.itemNum <= 0)
        {
            connection.Refuse("1");
            return;
        }
        horn.itemNum--;
        ItemsData change = new ItemsData();
        change.isHorn = 1;
        if (horn.itemNum > 0)
        {
            change.updateList.Add(horn);
        }
        else
        {
            c.Data.itemList.Remove(horn);
            change.delList.Add(horn.id);
        }
        connection.Send("cbUseItemUp", change);
        message.type = (int)ChatType.HornType;
        Stamp(message, c);
        foreach (ServerChar other in m_World.ByCid.Values)
        {
            other.Push("cbChat", message);
        }
    }
}
