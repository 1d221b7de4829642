/*
 * Wraps one inventory item: the constructor copies the server fields and looks up the item's
 * description by template id once, and UpdateItem later refreshes the changing fields in place.
 */
using netData;
public class Item  
{

    private long m_Uid;

    protected int m_TempId;

    protected int m_Num;

    protected bool m_IsEquip;

    private ItemDesc m_BaseData;

    private int m_CreatTime;

    private int m_UseTime;

    public Item(ItemData itemdata)
    {
        m_Uid = itemdata.id;
        m_TempId = itemdata.tempId;
        m_Num = itemdata.itemNum;
        m_IsEquip = itemdata.isEquip;
        m_CreatTime = itemdata.createTime;
        m_UseTime = itemdata.useTime;
        m_BaseData = DataManager.Instance.ItemDescContainer.GetItemData(m_TempId);
    }
    
    public long Uid
    {
        get { return m_Uid; }
    }
    public int TempId
    {
        get { return m_TempId; }
    }

    public int Num
    {
        get { return m_Num; }
    }
    public bool IsEquip
    {
        get { return m_IsEquip; }
    }
    public ItemDesc BaseData
    {
        get { return m_BaseData; }
    }
    public int CreatTime
    {
        get { return m_CreatTime; }
    }

    public int UseTime
    {
        get { return m_UseTime; }
    }

    public void UpdateItem(ItemData data)
    {
        // An update with a different template id is rejected with an error log and nothing
        // changes, which keeps BaseData matching m_TempId since it is never looked up again; Uid
        // is never updated either.
        if (m_TempId != data.tempId)
        {
            Debuger.LogError("ItemData Error!");
            return;
        }
        m_IsEquip = data.isEquip;
        m_Num = data.itemNum;
        m_CreatTime = data.createTime;
        m_UseTime = data.useTime;
    }
}
