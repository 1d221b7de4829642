// Stand-in for the game's servers: the ranked (dan) season (mode "4"), kept in memory. Each player's
// season record, the ranked matching queue (two or more queued players make one ranked battle) and
// the season's awards from the game's RankedGameConfig, RankedJoinAwardConfig and RankedAwardConfig.
// A player who has queued for ranked may take the join award once; one who has won a ranked battle,
// the champion award (RankedAwardConfig's first place) once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using netData;

public class DanPart
{
    private World m_World;
    private XElement m_Season;
    /// <summary>How many a ranked battle takes: its battlefield's (BattlefieldConfig 4) mapPlayer.</summary>
    private int m_Players;
    private Dictionary<string, CharDanData> m_Records = new Dictionary<string, CharDanData>();
    /// <summary>The players (by cid) matching, first come first.</summary>
    private List<string> m_Queue = new List<string>();

    public DanPart(World world)
    {
        m_World = world;
        m_Season = ConfigTable.Elements("RankedGameConfig").First();
        m_Players = (int)ConfigTable.Elements("BattlefieldConfig").First(row => (int)row.Attribute("id") == 4).Attribute("mapPlayer");
        world.Game.On<StringData>("getCharDanInfo", (connection, request) => connection.Send("cbCharDanInfo", Record(connection.Char)));
        world.Game.On<StringData>("startDanBattle", Start);
        world.Game.On<StringData>("quitDanMatch", (connection, request) =>
        {
            m_Queue.Remove(connection.Char.Cid);
            connection.Send("cbQuitDanMatch", RoomPart.Text(string.Empty));
        });
        world.Game.On<StringData>("receiveJoinAward", JoinAward);
        world.Game.On<StringData>("receiveChampionAward", ChampionAward);
        Action<Connection> closed = world.Game.OnClose;
        world.Game.OnClose = connection =>
        {
            if (closed != null)
            {
                closed(connection);
            }
            if (connection.Char != null)
            {
                m_Queue.Remove(connection.Char.Cid);
            }
        };
    }

    private int Value(string key)
    {
        return (int)m_Season.Attribute(key);
    }

    private CharDanData Record(ServerChar c)
    {
        CharDanData record;
        if (!m_Records.TryGetValue(c.Cid, out record))
        {
            record = new CharDanData();
            record.year = DateTime.Now.Year;
            record.order = Value("id");
            record.isOpen = true;
            m_Records[c.Cid] = record;
        }
        record.score = c.Data.score;
        return record;
    }

    /// <summary>
    /// Queues the player (its client repeats this every 5 seconds while matching): cbJoinDanSucc 0
    /// while matching; once two are queued, each queued player (up to m_Players) gets the id of their
    /// battle (World.Matched) and counts one ranked game joined.
    /// </summary>
    private void Start(Connection connection, StringData request)
    {
        CharDanData record = Record(connection.Char);
        if (record.joinAward == 0)
        {
            record.joinAward = 1;
        }
        if (!m_Queue.Contains(connection.Char.Cid))
        {
            m_Queue.Add(connection.Char.Cid);
        }
        LongData reply = new LongData();
        if (m_Queue.Count < 2)
        {
            connection.Send("cbJoinDanSucc", reply);
            return;
        }
        MatchedBattle battle = new MatchedBattle(4);
        battle.Over = Placed;
        reply.data = battle.Id;
        foreach (string cid in m_Queue.Take(m_Players).ToList())
        {
            m_Queue.Remove(cid);
            battle.TeamOf[cid] = 0;
            m_World.Matched[cid] = battle;
            ServerChar c = m_World.ByCid[cid];
            Record(c).joinNum++;
            c.Push("cbJoinDanSucc", reply);
        }
    }

    /// <summary>A ranked battle's end for one player: a win, else a loss; first place is a crown.
    /// The season's kills add up, its best streak and longest length are the best of its battles.</summary>
    private void Placed(BattleSnake seat, int place)
    {
        CharDanData record = Record(seat.Char);
        record.killNum += seat.Kills;
        record.comboNum = Math.Max(record.comboNum, seat.BestStreak);
        record.maxLen = Math.Max(record.maxLen, seat.MaxEnergy);
        if (place != 1)
        {
            record.failNum++;
            return;
        }
        record.succNum++;
        record.winNum++;
        if (record.winAward == 0)
        {
            record.winAward = 1;
        }
    }

    /// <summary>The join award of the player's tier (five dans a tier, bronze first).</summary>
    private void JoinAward(Connection connection, StringData request)
    {
        string[] tiers = { "qingtong", "baiyin", "huangjin", "baijin", "zuanshi" };
        string tier = tiers[Math.Min(Math.Max(connection.Char.Data.dan - 1, 0) / 5, 4)];
        XElement award = ConfigTable.Elements("RankedJoinAwardConfig").First(row => (int)row.Attribute("id") == Value(tier));
        Claim(connection, "cbJoinAward", record => record.joinAward, record => record.joinAward = 2, award);
    }

    private void ChampionAward(Connection connection, StringData request)
    {
        XElement award = ConfigTable.Elements("RankedAwardConfig").First(row => (int)row.Attribute("season") == Value("seasonReward") && (int)row.Attribute("id2") == 1);
        Claim(connection, "cbChampionAward", record => record.winAward, record => record.winAward = 2, award);
    }

    /// <summary>
    /// Gives AWARD ("id#type#num|...": type 1 gems, 2 gold, else items) if STATE is 1 (claimable),
    /// marks it taken and pushes the new gems, gold and items (cbUpStore, as the store and mail
    /// give them); refuses otherwise.
    /// </summary>
    private void Claim(Connection connection, string reply, Func<CharDanData, int> state, Action<CharDanData> take, XElement award)
    {
        ServerChar c = connection.Char;
        CharDanData record = Record(c);
        if (state(record) != 1)
        {
            connection.Refuse("1");
            return;
        }
        take(record);
        ItemsData items = new ItemsData();
        foreach (string[] part in ((string)award.Attribute("award")).Split('|').Select(a => a.Split('#')))
        {
            int num = int.Parse(part[2]);
            if (part[1] == "1")
            {
                c.Data.gold += num;
            }
            else if (part[1] == "2")
            {
                c.Data.money += num;
            }
            else
            {
                Awards.AddItem(c, int.Parse(part[0]), num, items);
            }
        }
        Awards.PushPurse(c);
        if (items.addList.Count + items.updateList.Count > 0)
        {
            c.Push("cbUpStore", items);
        }
        IntData done = new IntData();
        done.data = 1;
        connection.Send(reply, done);
    }
}
