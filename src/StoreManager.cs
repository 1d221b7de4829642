/*
 * Keeps the store's entries keyed by id. UpdateItem rebuilds them from a server list and then
 * raises Store_Update. Lookups scan the entries by id or by item id, and ServerTime holds a time
 * value passed in from outside.
 */
using System.Collections.Generic;
using netData;

public class StoreManager
{
    /// <summary>
    /// 商店商品列表
    /// </summary>
    private Dictionary<long, Store> m_StoreList;

    /// <summary>
    /// Set by GetServerTime, which stores the value passed to it.
    /// </summary>
    public int ServerTime;

    public StoreManager()
    {

    }


    /// <summary>
    /// Get itemList
    /// </summary>
    public Dictionary<long, Store> StoreList
    {
        get
        {
            return m_StoreList;
        }
    }
    

    /// <summary>
    ///商品数据更新
    /// </summary>
    /// <param name="datalist"></param>
    public void UpdateItem(List<StoreData> datalist)
    {
        // Each call builds a new dictionary, dropping every earlier entry; when an id repeats, the
        // first entry is kept. StoreList is null until this has run, and the lookups below need
        // it.
        m_StoreList = new Dictionary<long, Store>();
        for (int i = 0; i < datalist.Count; i++)
        {
            if (!m_StoreList.ContainsKey(datalist[i].id))
            {
                Store data = new Store(datalist[i]);
                m_StoreList.Add(datalist[i].id, data);
            }
        }

        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Store_Update);
    }

    public Store GetData(long id)
    {
        // The key equals Id, so this finds the entry stored under id; returns null when absent.
        foreach (Store data in m_StoreList.Values)
        {
            if (data.Id == id)
            {
                return data;
            }
        }
        return null;
    }

    public Store GetDataByTempId(int tempId)
    {
        foreach (Store data in m_StoreList.Values)
        {
            if (data.ItemID == tempId)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// 获赠对应物品的数据
    /// </summary>
    /// <param name="tempId"></param>
    /// <returns></returns>
    public List<Store> GetStoreData(int tempId)
    {
        // Collects every entry for the item id; returns an empty list, not null, when none match.
        List<Store> list = new List<Store>();
        foreach (Store data in m_StoreList.Values)
        {
            if (data.ItemID == tempId)
            {
                list.Add(data);
            }
        }
        return list;
    }

    public void GetServerTime(int time)
    {
        ServerTime = time;
    }


    public bool IsExistItem(int tempId)
    {
        foreach (Store data in m_StoreList.Values)
        {
            if (data.ItemID == tempId)
            {
               return true;
            }
        }
        return false;
    }
    public void SendCompleteTab(int TabId)
    {
        // Requests fresh store data for the given tab from the server.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqUpdateStore(TabId);
    }

}
