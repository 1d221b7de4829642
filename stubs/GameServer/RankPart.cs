// Stand-in for the game's servers: the leaderboards (RankView). Each tab sorts every character the
// server knows by one value, highest first. The stand-in keeps no history, so a period (month,
// week, day) lists the characters seen on line within it, with their all-time values.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using netData;

public class RankPart
{
    public const int Dan = 2;
    public const int Skin = 8;
    private World m_World;
    private FriendPart m_Friends;
    /// <summary>By cid: the charm given away in gifts, for the tycoon board.</summary>
    public Dictionary<string, int> Given = new Dictionary<string, int>();
    /// <summary>Item tempId to (mainType, value) from ItemConfig.</summary>
    public static Dictionary<int, int[]> Items = new Dictionary<int, int[]>();

    public RankPart(World world, FriendPart friends)
    {
        m_World = world;
        m_Friends = friends;
        foreach (XElement item in ConfigTable.Elements("ItemConfig"))
        {
            Items[(int)item.Attribute("id")] = new int[] { (int)item.Attribute("mainType"), (int)item.Attribute("value") };
        }
        world.Game.On<RankParams>("getRank", GetRank);
    }

    /// <summary>C's value on board TAB (1 level ... 9 fans, as BillboardConfig numbers them).</summary>
    public int Value(ServerChar c, int tab)
    {
        CharInitData d = c.Data;
        int given;
        switch (tab)
        {
            case 1:
                return d.lv;
            case Dan:
                return d.score;
            case 3:
                return d.winNum;
            case 4:
                return d.maxLen;
            case 5:
                return d.killNum;
            case 6:
                return d.charm;
            case 7:
                return Given.TryGetValue(c.Cid, out given) ? given : 0;
            case Skin:
                int value = 0;
                foreach (ItemData item in d.itemList)
                {
                    int[] desc;
                    if (Items.TryGetValue(item.tempId, out desc) && (desc[0] == 1 || desc[0] == 2))
                    {
                        value += desc[1];
                    }
                }
                return value;
            default:
                return d.gives;
        }
    }

    /// <summary>Board TAB: those in REGION (0 all), of dan FILTER on the dan board or seen within
    /// period FILTER on the others (0 all), sorted by value.</summary>
    public List<ServerChar> Board(int tab, int filter, int region)
    {
        int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        int period = filter == 1 ? 30 : filter == 2 ? 7 : 1;
        List<ServerChar> board = new List<ServerChar>();
        foreach (ServerChar c in m_World.ByCid.Values)
        {
            int off = m_Friends.OffTime(c);
            bool inFilter = filter == 0 || (tab == Dan ? c.Data.dan == filter : off == 0 || now - off < period * 86400);
            if (inFilter && (region == 0 || FriendPart.Region(c) == region))
            {
                board.Add(c);
            }
        }
        board.Sort((a, b) => a == b ? 0 : Value(b, tab) != Value(a, tab) ? Value(b, tab).CompareTo(Value(a, tab)) : string.CompareOrdinal(a.Cid, b.Cid));
        return board;
    }

    /// <summary>C's place (1 first) on board TAB, over all or within its own region.</summary>
    public int Place(ServerChar c, int tab, bool inRegion)
    {
        return Board(tab, 0, inRegion ? FriendPart.Region(c) : 0).IndexOf(c) + 1;
    }

    private void GetRank(Connection connection, RankParams request)
    {
        RanksData ranks = new RanksData();
        List<ServerChar> board = Board(request.ftype, request.stype, request.region);
        for (int i = 0; i < board.Count && i < 100; i++)
        {
            ServerChar c = board[i];
            RankData rank = new RankData();
            rank.rank = i;
            rank.cid = c.Cid;
            rank.name = c.Data.name;
            rank.dan = c.Data.dan;
            rank.region = FriendPart.Region(c);
            rank.iconUrl = c.Data.iconUrl;
            rank.value = Value(c, request.ftype);
            rank.sex = c.Data.sex;
            ranks.rankList.Add(rank);
        }
        connection.Send("cbRank", ranks);
    }
}
