// Stand-in for the game's servers: the game connection's entry. getCharInfo names the character by
// the sign the login connection handed out; a second log-in of one account kicks the first.
using System;
using netData;

public class GameSide
{
    private World m_World;

    public GameSide(World world)
    {
        m_World = world;
        world.Game.On<StringData>("getCharInfo", GetCharInfo);
        world.Game.On<LongData>("heartbeat", Heartbeat);
        world.Game.OnClose = connection =>
        {
            if (connection.Char != null && connection.Char.Game == connection)
            {
                connection.Char.Game = null;
            }
        };
    }

    private void GetCharInfo(Connection connection, StringData request)
    {
        ServerChar c = null;
        foreach (ServerChar known in m_World.ByCid.Values)
        {
            if (!string.IsNullOrEmpty(request.data) && known.GameSign == request.data)
            {
                c = known;
            }
        }
        if (c == null)
        {
            StringData invalid = new StringData();
            invalid.data = "1";
            connection.Send("cbPlayerInvalid", invalid);
            return;
        }
        if (c.Online && c.Game != connection)
        {
            StringData kick = new StringData();
            kick.data = "4";
            c.Game.Send("cbGameKick", kick);
            c.Game.Char = null;
        }
        c.Game = connection;
        connection.Char = c;
        connection.Send("cbEnterGame", c.Data);
        c.Data.isFirstEnter = false;
        foreach (Action<ServerChar> push in m_World.OnEnterGame)
        {
            push(c);
        }
    }

    private void Heartbeat(Connection connection, LongData request)
    {
        LongData now = new LongData();
        now.data = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        connection.Send("cbHeartbeat", now);
    }
}
