// Stand-in for the game's servers: the in-memory store every connection shares (accounts and
// characters) and the addresses the server hands out, all on 127.0.0.1.
using System;
using System.Collections.Generic;
using netData;

public class World
{
    public const string Host = "127.0.0.1";
    public Dictionary<string, ServerChar> ByUid = new Dictionary<string, ServerChar>();
    public Dictionary<string, ServerChar> ByCid = new Dictionary<string, ServerChar>();
    /// <summary>Runs for each character made, so each part can give it its starting state.</summary>
    public List<Action<ServerChar>> OnNewChar = new List<Action<ServerChar>>();
    /// <summary>Runs after cbEnterGame, for pushes that need the client's player.</summary>
    public List<Action<ServerChar>> OnEnterGame = new List<Action<ServerChar>>();
    /// <summary>Runs when a player's snake kills another's in battle: the victim, then the killer.</summary>
    public List<Action<ServerChar, ServerChar>> OnKill = new List<Action<ServerChar, ServerChar>>();
    /// <summary>The battle each character (by cid) was last matched into by a room, team or ranked match.</summary>
    public Dictionary<string, MatchedBattle> Matched = new Dictionary<string, MatchedBattle>();
    public TcpSide Login;
    public TcpSide Game;
    public TcpSide Chat;
    public TcpSide Battle;
    /// <summary>Seconds a battle lasts; 0 takes the battlefield's own time.</summary>
    public int BattleSeconds;
    private Random m_Random = new Random();
    private int m_NextUid = 10000;

    /// <summary>A new account and character, named after its number.</summary>
    public ServerChar NewChar()
    {
        int number = ++m_NextUid;
        ServerChar c = new ServerChar();
        c.Data.uid = number.ToString();
        // One id for both: the client's chat and team code pass a uid where a cid goes and back
        // (ChatManager.OnPrivateChat, ChatMsgGroup's avatar, TeamBattleView).
        c.Data.cid = c.Data.uid;
        c.Data.name = "Snake" + number;
        c.Data.sex = 1;
        c.Data.money = 1000;
        c.Data.gold = 100;
        c.Data.lv = 1;
        c.Data.region = 1;
        c.Data.isFirstEnter = true;
        c.Token = NewToken();
        c.AddItem(1001, 1).isEquip = true;
        EquipData skin = new EquipData();
        skin.pos = 1;
        skin.tempId = 1001;
        c.Data.equipList.Add(skin);
        ByUid[c.Uid] = c;
        ByCid[c.Cid] = c;
        foreach (Action<ServerChar> give in OnNewChar)
        {
            give(c);
        }
        return c;
    }

    public string NewToken()
    {
        return Guid.NewGuid().ToString("N");
    }

    public int Next(int max)
    {
        return m_Random.Next(max);
    }

    public ServerChar FindByName(string name)
    {
        foreach (ServerChar c in ByCid.Values)
        {
            if (c.Data.name == name)
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>The address of SIDE, with SIGN, as cbGameIpPort and its kind carry it.</summary>
    public ServerIpData Address(TcpSide side, string sign)
    {
        ServerIpData address = new ServerIpData();
        address.ip = Host;
        address.port = side.Port;
        address.sign = sign;
        address.url = string.Empty;
        return address;
    }
}
