// Stand-in for the game's servers: follows, fans, enemies and blacklists (FriendView, SearchPlayerView
// and the follow and block buttons of a profile). A fan or enemy stays new until its list is visited.
using System;
using System.Collections.Generic;
using netData;

public class FriendPart
{
    private World m_World;
    /// <summary>By cid: the cids it follows, and those it has blocked, in the order added.</summary>
    private Dictionary<string, List<string>> m_Follows = new Dictionary<string, List<string>>();
    private Dictionary<string, List<string>> m_Blacks = new Dictionary<string, List<string>>();
    /// <summary>By cid: who killed it in battle, and how often.</summary>
    public Dictionary<string, Dictionary<string, int>> Enemies = new Dictionary<string, Dictionary<string, int>>();
    /// <summary>"list|owner|other" for fans and enemies not yet seen in their list.</summary>
    private HashSet<string> m_New = new HashSet<string>();
    /// <summary>By cid: when the character last went off line (unix seconds).</summary>
    private Dictionary<string, int> m_OffTime = new Dictionary<string, int>();

    public FriendPart(World world)
    {
        m_World = world;
        world.Game.On<IntData>("VisitConcern", (connection, request) => Visit(connection, "c"));
        world.Game.On<IntData>("VisitFans", (connection, request) => Visit(connection, "f"));
        world.Game.On<IntData>("VisitEnemy", (connection, request) => Visit(connection, "e"));
        world.Game.On<IntData>("VisitBlacklist", (connection, request) => Visit(connection, "b"));
        world.Game.On<StringData>("findFriends", FindFriends);
        world.OnKill.Add((victim, killer) =>
        {
            Dictionary<string, int> killers;
            if (!Enemies.TryGetValue(victim.Cid, out killers))
            {
                Enemies[victim.Cid] = killers = new Dictionary<string, int>();
            }
            killers[killer.Cid] = killers.GetValueOrDefault(killer.Cid) + 1;
            m_New.Add("e|" + victim.Cid + "|" + killer.Cid);
        });
        world.Game.On<StringData>("addConcern", (connection, request) => Operate(connection, request.data, m_Follows, true));
        world.Game.On<StringData>("cancelConcern", (connection, request) => Operate(connection, request.data, m_Follows, false));
        world.Game.On<StringData>("addBlack", (connection, request) => Operate(connection, request.data, m_Blacks, true));
        world.Game.On<StringData>("cancelBlack", (connection, request) => Operate(connection, request.data, m_Blacks, false));
        Action<Connection> close = world.Game.OnClose;
        world.Game.OnClose = connection =>
        {
            close(connection);
            if (connection.Char != null && !connection.Char.Online)
            {
                m_OffTime[connection.Char.Cid] = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
        };
    }

    public bool Follows(string cid, string other)
    {
        return List(m_Follows, cid).Contains(other);
    }

    public bool Blocks(string cid, string other)
    {
        return List(m_Blacks, cid).Contains(other);
    }

    /// <summary>0 while on line, else when it went off line.</summary>
    public int OffTime(ServerChar c)
    {
        int time;
        return c.Online || !m_OffTime.TryGetValue(c.Cid, out time) ? 0 : time;
    }

    /// <summary>The region others see: 0 when the character hides it.</summary>
    public static int Region(ServerChar c)
    {
        return c.Data.displayRegion ? c.Data.region : 0;
    }

    private static List<string> List(Dictionary<string, List<string>> lists, string cid)
    {
        List<string> list;
        if (!lists.TryGetValue(cid, out list))
        {
            list = new List<string>();
            lists[cid] = list;
        }
        return list;
    }

    /// <summary>The cids in list KIND (c follows, f fans, e enemies, b blacklist) of CID.</summary>
    private List<string> Members(string kind, string cid)
    {
        switch (kind)
        {
            case "c":
                return List(m_Follows, cid);
            case "b":
                return List(m_Blacks, cid);
            case "e":
                Dictionary<string, int> killers;
                return Enemies.TryGetValue(cid, out killers) ? new List<string>(killers.Keys) : new List<string>();
            default:
                List<string> fans = new List<string>();
                foreach (KeyValuePair<string, List<string>> follows in m_Follows)
                {
                    if (follows.Value.Contains(cid))
                    {
                        fans.Add(follows.Key);
                    }
                }
                return fans;
        }
    }

    private int NewCount(string kind, string cid)
    {
        return Members(kind, cid).FindAll(other => m_New.Contains(kind + "|" + cid + "|" + other)).Count;
    }

    private UserData User(ServerChar viewer, ServerChar c, string kind)
    {
        UserData user = new UserData();
        user.cid = c.Cid;
        user.name = c.Data.name;
        user.sex = c.Data.sex;
        user.lv = c.Data.lv;
        user.dan = c.Data.dan;
        user.region = Region(c);
        user.offTime = OffTime(c);
        user.iconUrl = c.Data.iconUrl;
        user.isInteract = kind == "s" ? Follows(viewer.Cid, c.Cid) : Follows(viewer.Cid, c.Cid) && Follows(c.Cid, viewer.Cid);
        user.isNew = m_New.Remove(kind + "|" + viewer.Cid + "|" + c.Cid);
        Dictionary<string, int> killers;
        if (Enemies.TryGetValue(viewer.Cid, out killers) && killers.ContainsKey(c.Cid))
        {
            user.killNum = killers[c.Cid];
        }
        return user;
    }

    private void Visit(Connection connection, string kind)
    {
        ServerChar me = connection.Char;
        UsersData users = new UsersData();
        foreach (string cid in Members(kind, me.Cid))
        {
            users.userList.Add(User(me, m_World.ByCid[cid], kind));
        }
        users.fNum = NewCount("f", me.Cid);
        users.eNum = NewCount("e", me.Cid);
        connection.Send("cbSociety", users);
    }

    /// <summary>One character by its exact name; isInteract tells whether the searcher follows it.</summary>
    private void FindFriends(Connection connection, StringData request)
    {
        ServerChar found = m_World.FindByName(request.data);
        if (found == null)
        {
            connection.Refuse("1");
            return;
        }
        connection.Send("cbFindFriends", User(connection.Char, found, "s"));
    }

    /// <summary>Adds CID to, or takes it from, the asker's follow list or blacklist.</summary>
    private void Operate(Connection connection, string cid, Dictionary<string, List<string>> lists, bool add)
    {
        ServerChar me = connection.Char;
        List<string> list = List(lists, me.Cid);
        if (!m_World.ByCid.ContainsKey(cid) || cid == me.Cid)
        {
            connection.Refuse("1");
            return;
        }
        if (add && !list.Contains(cid))
        {
            list.Add(cid);
            if (lists == m_Follows)
            {
                m_New.Add("f|" + cid + "|" + me.Cid);
            }
        }
        else if (!add)
        {
            list.Remove(cid);
        }
        SocialOperate operate = new SocialOperate();
        operate.cid = cid;
        operate.isConcern = Follows(me.Cid, cid);
        operate.isBlack = Blocks(me.Cid, cid);
        operate.fNum = NewCount("f", me.Cid);
        operate.eNum = NewCount("e", me.Cid);
        connection.Send("cbConcernBlack", operate);
    }
}
