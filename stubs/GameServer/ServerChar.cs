// Stand-in for the game's servers: one account and its character, as the server's store keeps it.
using System.Collections.Generic;
using netData;

public class ServerChar
{
    /// <summary>What cbEnterGame sends: name, money, gold, level, dan, items and worn skins.</summary>
    public CharInitData Data = new CharInitData();
    public string Token;
    /// <summary>The sign cbGameIpPort hands out; getCharInfo names the character by it.</summary>
    public string GameSign;
    /// <summary>The 2144 account name and password, once registered.</summary>
    public string Account;
    public string Password;
    /// <summary>The game connection the character is logged in on, or null.</summary>
    public Connection Game;
    private long m_NextItemId = 1;

    public string Uid
    {
        get { return Data.uid; }
    }

    public string Cid
    {
        get { return Data.cid; }
    }

    public bool Online
    {
        get { return Game != null && Game.IsOpen; }
    }

    /// <summary>Adds NUM of item TEMPID, stacking on an item already held; the item changed.</summary>
    public ItemData AddItem(int tempId, int num)
    {
        foreach (ItemData held in Data.itemList)
        {
            if (held.tempId == tempId)
            {
                held.itemNum += num;
                return held;
            }
        }
        ItemData item = new ItemData();
        item.id = m_NextItemId++;
        item.tempId = tempId;
        item.itemNum = num;
        Data.itemList.Add(item);
        return item;
    }

    public ItemData FindItem(int tempId)
    {
        return Data.itemList.Find(item => item.tempId == tempId);
    }

    /// <summary>Sends a push or reply on the character's game connection, if online.</summary>
    public void Push(string name, object body)
    {
        if (Online)
        {
            Game.Send(name, body);
        }
    }
}
