/*
 * Wraps one store entry received as StoreData. The constructor copies its fields and looks up the
 * matching StoreDesc by tab type, and UpdateData later overwrites the same fields in place.
 * Getters expose the copied values.
 */
using UnityEngine;
using netData;

public class Store
{
    /// <summary>
    /// id
    /// </summary>
    int m_ItemID;
    /// <summary>
    /// 货币类型
    /// </summary>
    int m_MoneyType;
    
    /// <summary>
    /// Entry id; StoreManager uses it as the dictionary key.
    /// </summary>
    long m_Id;
    /// <summary>
    /// 商城类型
    /// </summary>
    int m_ItemType;
    /// <summary>
    /// 上架时间
    /// </summary>
    int m_UpTime;
    /// <summary>
    /// 热卖
    /// </summary>
    bool m_IsHot;

    /// <summary>
    /// 价格
    /// </summary>
    int m_Money;
    /// <summary>
    /// 已计购买量
    /// </summary>
    int m_PurchNum;
    /// <summary>
    /// 下架时间
    /// </summary>
    int m_EndTime;
    /// <summary>
    /// 排序
    /// </summary>
    int m_Order;

    /// <summary>
    /// Description found by m_ItemType, the tab type, not by the item id.
    /// </summary>
    StoreDesc m_BaseData;

    public Store(StoreData data)
    {
        m_ItemID = data.itemId;
        m_ItemType = data.tabType;
        m_Id = data.id;
        m_IsHot = data.hot;
        m_Money = data.price;
        m_UpTime = data.startTime;
        m_PurchNum = data.purchNum;
        m_EndTime = data.endTime;
        m_MoneyType = data.currType;
        m_Order = data.order;
        // The description is looked up only here; UpdateData does not repeat it, so BaseData keeps
        // the description for the first tab type.
        m_BaseData = DataManager.Instance.StoreDescContainer.GetData(m_ItemType);
    }

    public int ItemID
    {
        get
        {
            return m_ItemID;
        }
    }

    public int MoneyType
    {
        get
        {
            return m_MoneyType;
        }
    }

    /// <summary>
    /// Get id
    /// </summary>
    public long Id
    {
        get
        {
            return m_Id;
        }
    }

    /// <summary>
    /// Get ItemType
    /// </summary>
    public int ItemType
    {
        get
        {
            return m_ItemType;
        }
    }

    /// <summary>
    /// Get UpTime
    /// </summary>
    public int UpTime
    {
        get
        {
            return m_UpTime;
        }
    }

    /// <summary>
    /// Get IsHot
    /// </summary>
    public bool IsHot
    {
        get
        {
            return m_IsHot;
        }
    }

    /// <summary>
    /// Get Money
    /// </summary>
    public int Money
    {
        get
        {
            return m_Money;
        }
    }

    public int PurchNum
    {
        get
        {
            return m_PurchNum;
        }
    }

    public int EndTime
    {
        get
        {
            return m_EndTime;
        }
    }

    public int Order
    {
        get
        {
            return m_Order;
        }
    }

    public StoreDesc BaseData
    {
        get
        {
            return m_BaseData;
        }
    }

    /// <summary>
    /// Refreshes every copied field from newer data without replacing the object, so references
    /// held elsewhere see the new values.
    /// </summary>
    public void UpdateData(StoreData data)
    {
        m_ItemID = data.itemId;
        m_ItemType = data.tabType;
        m_Id = data.id;
        m_IsHot = data.hot;
        m_Money = data.price;
        m_UpTime = data.startTime;
        m_PurchNum = data.purchNum;
        m_EndTime = data.endTime;
        m_MoneyType = data.currType;
        m_Order = data.order;
    }
}
