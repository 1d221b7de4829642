// Stand-in for the game's servers: gives a character awards written as the config tables write
// them ("tempID#type#num|...": type 1 gems, 2 money, 3 item tempID) and tells its client as it
// expects: cbGameGold, cbGameMoney, cbUpStore for the items, then cbAward for the prize pop-up.
using System.Collections.Generic;
using netData;

public static class Awards
{
    public static List<AwardData> Parse(string text)
    {
        List<AwardData> awards = new List<AwardData>();
        foreach (string one in text.Split('|', System.StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = one.Split('#');
            AwardData award = new AwardData();
            award.tempID = int.Parse(parts[0]);
            award.type = int.Parse(parts[1]);
            award.num = int.Parse(parts[2]);
            awards.Add(award);
        }
        return awards;
    }

    public static void Give(ServerChar c, List<AwardData> awards)
    {
        ItemsData items = new ItemsData();
        foreach (AwardData award in awards)
        {
            if (award.type == 1)
            {
                c.Data.gold += award.num;
            }
            else if (award.type == 2)
            {
                c.Data.money += award.num;
            }
            else if (award.type == 3)
            {
                AddItem(c, award.tempID, award.num, items);
            }
        }
        PushPurse(c);
        if (items.addList.Count + items.updateList.Count > 0)
        {
            c.Push("cbUpStore", items);
        }
        AwardListData list = new AwardListData();
        list.list.AddRange(awards);
        c.Push("cbAward", list);
    }

    /// <summary>Adds NUM of TEMPID, noting the item in CHANGES as new or updated.</summary>
    public static void AddItem(ServerChar c, int tempId, int num, ItemsData changes)
    {
        bool held = c.FindItem(tempId) != null;
        ItemData item = c.AddItem(tempId, num);
        (held ? changes.updateList : changes.addList).Add(item);
    }

    /// <summary>The character's gems and money, as the client shows them.</summary>
    public static void PushPurse(ServerChar c)
    {
        IntData gold = new IntData();
        gold.data = c.Data.gold;
        c.Push("cbGameGold", gold);
        LongData money = new LongData();
        money.data = c.Data.money;
        c.Push("cbGameMoney", money);
    }

}
