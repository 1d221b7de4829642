// Stand-in for the game's servers: the store. Its goods are ItemConfig's items, one for each, on
// the open StoreConfig tab whose resCode is the item's subType; the store id is the item id.
// Wearables (mainType 1 and 2) cost ten times their value in money, the rest their value in gems
// (at least 1). Equipping a wearable takes off the one worn in its subType.
using System;
using System.Collections.Generic;
using netData;

public class StorePart
{
    private List<StoreData> m_Goods = new List<StoreData>();
    private Dictionary<int, int> m_SubType = new Dictionary<int, int>();

    public StorePart(World world)
    {
        Dictionary<int, int> tabs = new Dictionary<int, int>();
        foreach (Dictionary<string, string> tab in ConfigTable.Rows("StoreConfig"))
        {
            if (tab["open"] == "1")
            {
                tabs[int.Parse(tab["resCode"])] = int.Parse(tab["id"]);
            }
        }
        foreach (Dictionary<string, string> row in ConfigTable.Rows("ItemConfig"))
        {
            int id = int.Parse(row["id"]);
            int subType = int.Parse(row["subType"]);
            int value = int.Parse(row["value"]);
            bool wearable = row["mainType"] == "1" || row["mainType"] == "2";
            m_SubType[id] = subType;
            if (tabs.ContainsKey(subType))
            {
                StoreData good = new StoreData();
                good.id = id;
                good.itemId = id;
                good.tabType = tabs[subType];
                good.order = m_Goods.Count;
                good.currType = wearable ? 2 : 1;
                good.price = wearable ? value * 10 : Math.Max(value, 1);
                m_Goods.Add(good);
            }
        }
        world.Game.On<IntData>("requestStoreList", List);
        world.Game.On<LongData>("requestStoreBuy", Buy);
        world.Game.On<IntData>("equipmentSkin", (connection, request) => Wear(connection, request.data, true));
        world.Game.On<IntData>("unloadSkin", (connection, request) => Wear(connection, request.data, false));
    }

    private void List(Connection connection, IntData request)
    {
        StoreDatas list = new StoreDatas();
        list.storeData.AddRange(m_Goods.FindAll(good => good.tabType == request.data));
        list.nowTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        connection.Send("cbStoreList", list);
    }

    /// <summary>Takes the price (cbError 2 or 3 when short) and adds the item: cbUpStore, then the purse.</summary>
    private void Buy(Connection connection, LongData request)
    {
        ServerChar c = connection.Char;
        StoreData good = m_Goods.Find(g => g.id == request.data);
        if (good == null || (good.currType == 2 && c.FindItem(good.itemId) != null))
        {
            connection.Refuse("1");
            return;
        }
        if ((good.currType == 1 ? c.Data.gold : c.Data.money) < good.price)
        {
            connection.Refuse(good.currType == 1 ? "2" : "3");
            return;
        }
        if (good.currType == 1)
        {
            c.Data.gold -= good.price;
        }
        else
        {
            c.Data.money -= good.price;
        }
        ItemsData items = new ItemsData();
        Awards.AddItem(c, good.itemId, good.num, items);
        connection.Send("cbUpStore", items);
        Awards.PushPurse(c);
    }

    /// <summary>equipmentSkin (ON) answers cbSkinWear, unloadSkin cbSkinUnload: the items changed and what is worn.</summary>
    private void Wear(Connection connection, int tempId, bool on)
    {
        ServerChar c = connection.Char;
        ItemData item = c.FindItem(tempId);
        int subType;
        if (item == null || !m_SubType.TryGetValue(tempId, out subType))
        {
            connection.Refuse("1");
            return;
        }
        SkinsData skins = new SkinsData();
        foreach (ItemData held in c.Data.itemList)
        {
            if (held.isEquip && m_SubType.GetValueOrDefault(held.tempId) == subType)
            {
                held.isEquip = false;
                skins.updateList.Add(held);
            }
        }
        c.Data.equipList.RemoveAll(equip => equip.pos == subType);
        if (on)
        {
            item.isEquip = true;
            skins.updateList.Remove(item);
            skins.updateList.Add(item);
            EquipData equip = new EquipData();
            equip.pos = subType;
            equip.tempId = tempId;
            c.Data.equipList.Add(equip);
        }
        else if (!skins.updateList.Contains(item))
        {
            skins.updateList.Add(item);
        }
        skins.equipList.AddRange(c.Data.equipList);
        connection.Send(on ? "cbSkinWear" : "cbSkinUnload", skins);
    }
}
