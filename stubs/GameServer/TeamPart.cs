// Stand-in for the game's servers: team rooms (mode "5") and their matching queue, kept in memory.
// A team of up to five is formed by invitation; its owner queues it, and two queued teams make one
// team battle (up to three teams, the battlefield's three colours).
using System.Collections.Generic;
using netData;

public class TeamPart : GroupPart
{
    /// <summary>The members a team holds, at pos 1 to 5.</summary>
    private const int Size = 5;
    private int m_NextId = 300000;
    /// <summary>The teams matching, first come first.</summary>
    private List<string> m_Queue = new List<string>();

    public TeamPart(World world) : base(world)
    {
        world.Game.On<StringData>("openBattleTeam", Open);
        world.Game.On<StringListData>("inviteTeamPlayers", Invite);
        world.Game.On<StringData>("acceptTeamInvite", Accept);
        world.Game.On<StringData>("teamRemovePlayer", (connection, request) => Owned(connection, team => Remove(team, request.data)));
        world.Game.On<StringData>("outTeam", (connection, request) => InGroup(connection, team => Remove(team, connection.Char.Uid)));
        world.Game.On<StringData>("dissolveTeam", (connection, request) => Owned(connection, Dissolve));
        world.Game.On<StringData>("startTeamBattle", (connection, request) => Owned(connection, Start));
        world.Game.On<StringData>("quitTeamMatch", (connection, request) => Owned(connection, Quit));
        System.Action<Connection> closed = world.Game.OnClose;
        world.Game.OnClose = connection =>
        {
            if (closed != null)
            {
                closed(connection);
            }
            string teamId;
            if (connection.Char != null && m_GroupOf.TryGetValue(connection.Char.Uid, out teamId))
            {
                Remove(m_Groups[teamId], connection.Char.Uid);
            }
        };
    }

    private void Open(Connection connection, StringData request)
    {
        ServerChar c = connection.Char;
        string old;
        if (m_GroupOf.TryGetValue(c.Uid, out old))
        {
            Remove(m_Groups[old], c.Uid);
        }
        IntoGameBattleRoome team = new IntoGameBattleRoome();
        team.roomId = (++m_NextId).ToString();
        team.cuid = c.Uid;
        team.charList.Add(RoomPart.Member(c, 1));
        m_Groups[team.roomId] = team;
        m_GroupOf[c.Uid] = team.roomId;
        connection.Send("cbOpenBattleTeam", team);
    }

    /// <summary>Sends each online invitee (by uid) cbInviteTeamInfo.</summary>
    private void Invite(Connection connection, StringListData request)
    {
        InGroup(connection, team =>
        {
            InviteInfo invitation = new InviteInfo();
            invitation.name = connection.Char.Data.name;
            invitation.roomId = team.roomId;
            IntData sent = new IntData();
            foreach (string uid in request.list)
            {
                ServerChar invitee;
                if (m_World.ByUid.TryGetValue(uid, out invitee) && invitee.Online)
                {
                    invitee.Push("cbInviteTeamInfo", invitation);
                    sent.data++;
                }
            }
            connection.Send("cbInviteTeamPlayers", sent);
        });
    }

    /// <summary>
    /// Joins the team at its first free seat (pos 2 to 5): the members get cbEnterTeam, the newcomer
    /// the whole team in cbOpenBattleTeam, which opens its team view. A full or matching team refuses.
    /// </summary>
    private void Accept(Connection connection, StringData request)
    {
        ServerChar c = connection.Char;
        IntoGameBattleRoome team;
        if (request.data == null || !m_Groups.TryGetValue(request.data, out team))
        {
            connection.Refuse("5");
            return;
        }
        if (team.charList.Exists(m => m.uid == c.Uid))
        {
            connection.Send("cbOpenBattleTeam", team);
            return;
        }
        if (team.charList.Count >= Size || m_Queue.Contains(team.roomId))
        {
            connection.Refuse("1");
            return;
        }
        string old;
        if (m_GroupOf.TryGetValue(c.Uid, out old))
        {
            Remove(m_Groups[old], c.Uid);
        }
        int pos = 2;
        while (team.charList.Exists(m => m.pos == pos))
        {
            pos++;
        }
        BattleInviteChar member = RoomPart.Member(c, pos);
        Broadcast(team, "cbEnterTeam", member);
        team.charList.Add(member);
        m_GroupOf[c.Uid] = team.roomId;
        connection.Send("cbOpenBattleTeam", team);
    }

    /// <summary>Takes UID out (cbOutTeam to all, it too); an owner leaving dissolves the team.</summary>
    private void Remove(IntoGameBattleRoome team, string uid)
    {
        if (team.cuid == uid)
        {
            Dissolve(team);
            return;
        }
        if (!team.charList.Exists(m => m.uid == uid))
        {
            return;
        }
        if (m_Queue.Contains(team.roomId))
        {
            Quit(team);
        }
        Broadcast(team, "cbOutTeam", RoomPart.Text(uid));
        team.charList.RemoveAll(m => m.uid == uid);
        m_GroupOf.Remove(uid);
    }

    private void Dissolve(IntoGameBattleRoome team)
    {
        Broadcast(team, "cbDissolveTeam", RoomPart.Text(team.roomId));
        foreach (BattleInviteChar member in team.charList)
        {
            m_GroupOf.Remove(member.uid);
        }
        m_Groups.Remove(team.roomId);
        m_Queue.Remove(team.roomId);
    }

    /// <summary>
    /// Queues the team (the owner's client repeats this every 5 seconds while matching). Each
    /// member gets cbJoinTeamSucc: 0 while matching; once two or three teams are queued, the id of
    /// their battle (World.Matched), upon which each client enters it.
    /// </summary>
    private void Start(IntoGameBattleRoome team)
    {
        if (!m_Queue.Contains(team.roomId))
        {
            m_Queue.Add(team.roomId);
        }
        LongData reply = new LongData();
        if (m_Queue.Count < 2)
        {
            Broadcast(team, "cbJoinTeamSucc", reply);
            return;
        }
        MatchedBattle battle = new MatchedBattle(3);
        reply.data = battle.Id;
        for (int i = 0; i < 3 && m_Queue.Count > 0; i++)
        {
            IntoGameBattleRoome matched = m_Groups[m_Queue[0]];
            m_Queue.RemoveAt(0);
            foreach (BattleInviteChar member in matched.charList)
            {
                ServerChar c = m_World.ByUid[member.uid];
                battle.TeamOf[c.Cid] = i + 1;
                m_World.Matched[c.Cid] = battle;
            }
            Broadcast(matched, "cbJoinTeamSucc", reply);
        }
    }

    private void Quit(IntoGameBattleRoome team)
    {
        m_Queue.Remove(team.roomId);
        Broadcast(team, "cbQuitTeamMatch", RoomPart.Text(team.roomId));
    }
}
