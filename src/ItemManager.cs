using System.Collections.Generic;
using netData;

/// <summary>
/// Inventory keyed by unique item id. Value is the summed skin value of all Skin and Suit items
/// and is recomputed after every add, update or delete.
/// </summary>
public class ItemManager  
{
    private Dictionary<long, Item> m_ItemDic;
   private  int m_Value;

    public ItemManager()
    {
        m_ItemDic = new Dictionary<long, Item>();
    }
    public Dictionary<long, Item> ItemDic
    {
        get { return m_ItemDic; }
    }
    public int Value
    {
        get { return m_Value; }
    }
    /// <summary>
    /// Linear scan that returns the first match in dictionary order when several items share a
    /// template id.
    /// </summary>
    public Item GetItemByTempId(int tempId)
    {
        foreach (Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.TempId == tempId)
            {
                return tempItem;
            }
        }

        return null;
    }
    /// <summary>
    /// A null list clears the items but leaves Value at its previous total, because the recount
    /// only runs when the list is not null.
    /// </summary>
    public void Init(List<ItemData> itemList)
    {
        m_ItemDic.Clear();
        //初始化
        if (itemList != null)
        {
            for ( int i =0; i<itemList.Count;i++)
            {
                Item newItem = new Item(itemList[i]);
              
                m_ItemDic[newItem.Uid] = newItem;
                
            }
            CountSkinValue();
        }
    }

    /// <summary>
    /// 增加皮肤值
    /// </summary>
    private void CountSkinValue()
    {
     
        // The total is rebuilt from nothing each time. For example, two Skin items worth 30 and 20
        // plus one Suit item worth 50 give Value 100.
        m_Value = 0;
        foreach (Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.BaseData.m_mainType== (int)ItemMainType.Skin|| tempItem.BaseData.m_mainType == (int)ItemMainType.Suit)
            {
                m_Value += tempItem.BaseData.m_value;
            }
        }
    }
   
    /// <summary>
    /// 是否存在此道具
    /// </summary>
    /// <param name="tempId"></param>
    /// <returns></returns>
    public bool IsExistItemByTempId(int tempId)
    {
       foreach (Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.TempId == tempId)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 根据穿戴类型获得装备道具id
    /// </summary>
    /// <param name="position">穿戴类型id</param>
    /// <returns></returns>
    private int GetEquipItemId(int position)
    {        
        foreach (Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.BaseData.m_subType == position)
            {  
                if (tempItem.IsEquip)
                {
                    return tempItem.TempId;
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// 获取皮肤组的资源
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public int GetSkinId(int index)
    {
        // Falls back to the suit (sub type 0) only when no skin is equipped. If neither is, the
        // group lookup is done with template id 0.
        int tempId = GetEquipItemId((int)ItemSubType.TolerantSnick);
        if (tempId == 0)
        {
            tempId = GetEquipItemId((int)ItemSubType.SuitAndProp);
        }

        //根据组  找到 子项   进而找到皮肤
        string groupSource = DataManager.Instance.ItemDescContainer.GetGroupSource(tempId);
        return XmlHelper.GetIntValue(groupSource, index);
    }

    /// <summary>
    /// 获取够装备id
    /// </summary>
    /// <returns></returns>
    public int GetNecklaceId()
    {
        return GetEquipItemId((int)ItemSubType.TolerantPendant);
    }
    /// <summary>
    /// 获取加速器装备id
    /// </summary>
    /// <returns></returns>
    public int GetSpeedUpId()
    {
        return GetEquipItemId((int)ItemSubType.TolerantSpeedup);
    }
    /// <summary>
    /// 获取拖尾装备ID
    /// </summary>
    /// <returns></returns>
    public int GetTrailId()
    {
        return GetEquipItemId((int)ItemSubType.TolerantGhost);
    }
    /// <summary>
    /// 获取能量值道具ID
    /// </summary>
    /// <returns></returns>
    public int GetEnergy()
    {
        return GetEquipItemId((int)ItemSubType.TolerantEnergyBall);
    }
    #region  道具数据显示
    /// <summary>
    /// 增加道具
    /// </summary>
    /// <param name="itemList"></param>
    public void AddItemData(List<ItemData> itemList)
    {
        int tempSize = itemList.Count;
        for (int i = 0; i < tempSize; i++)
        {
            // Duplicate ids are logged and skipped, so an existing item is never overwritten here.
            if (!m_ItemDic.ContainsKey(itemList[i].id))
            {
                Item temItem = new Item(itemList[i]);
                m_ItemDic[temItem.Uid] = temItem;
            }
            else
            {
              
                Debuger.LogError("ItemManager is have this item  :"+ itemList[i].id);
            }

        }
        //增加皮肤值
        CountSkinValue();
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ItemList_Add);
    }
    /// <summary>
    /// 更新道具
    /// </summary>
    /// <param name="itemList"></param>
    public void UpdateItemData(List<ItemData> itemList)
    {
       
        int tempSize = itemList.Count;
        // TryGetValue sets tempItem to null on a miss, so a stale value from an earlier loop pass
        // is not reused.
        Item tempItem=null;
        for (int i = 0; i < tempSize; i++)
        {
            m_ItemDic.TryGetValue(itemList[i].id,out tempItem );
            if (tempItem != null)
            {
              
               tempItem.UpdateItem(itemList[i]);
            }
            else
            {
                Debuger.LogWarning("ItemManager not have this item  :"+ itemList[i]);
            }
        }
        CountSkinValue();
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ItemList_Update);
    }

    /// <summary>
    /// 根据主类型和子类型 取得物品列表
    /// </summary>
    /// <param name="mainType"></param>
    /// <param name="subType"></param>
    /// <returns></returns>
    public List<Item> GetItemList(int mainType,int subType)
    {
        List<Item> itemList = new List<Item>();

        foreach(Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.BaseData.m_mainType == mainType && tempItem.BaseData.m_subType == subType)
            {
                itemList.Add(tempItem);
            }
        }
        return itemList;
    }

    /// <summary>
    /// 根据子类型取得皮肤列表
    /// </summary>
    /// <param name="subType"></param>
    /// <returns></returns>
    public List<ItemDesc> GetSkinListBySubType(int subType)
    {
        List<ItemDesc> skinList = new List<ItemDesc>();

        foreach (Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.BaseData.m_subType == subType)
            {
                if ((tempItem.BaseData.m_mainType == (int)ItemMainType.Skin || tempItem.BaseData.m_mainType == (int)ItemMainType.Suit))
                {
                    skinList.Add(tempItem.BaseData);
                }            
            }
        }
        return skinList;
    }
    /// <summary>
    /// 删除道具数据
    /// </summary>
    /// <param name="itemList"></param>
    public void DeleteItemData(List<long> itemList)
    {
        int tempSize = itemList.Count;
        for (int i = 0; i < tempSize; i++)
        {
            if (m_ItemDic.ContainsKey(itemList[i]))
            {
                // Ids that are not present are only logged. The recount and the update event still
                // run.
                m_ItemDic.Remove(itemList[i]);
            }
            else
            {
                Debuger.Log("ItemManager not have item :"+itemList[i]);
            }

        }
        //增加皮肤值
        CountSkinValue();
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ItemList_Update);
    }

    /// <summary>
    /// Sums Num over every item with this template id, since several unique items may share one.
    /// </summary>
    public int GetItemNumByTempId(int tempId)
    {
        int result=0;
        foreach (Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.TempId==tempId)
            {
                result += tempItem.Num;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the count of the first matching item only, unlike GetItemNumByTempId, which sums all
    /// matches.
    /// </summary>
    public int GetHornNum()
    {
        foreach (Item tempItem in m_ItemDic.Values)
        {
            if (tempItem.TempId== (int)PropId.RadioEntryLv1)
            {
                return tempItem.Num;
            }
        }
        return 0;
    }

    #endregion
}
