/*
 * Loads item entries from ItemConfig keyed by id and offers lookups for the whole entry, its
 * m_attrType and its m_groupSource.
 */
using System.Collections.Generic;

public class ItemDescContianer : DescContianer
{
	private Dictionary<int, ItemDesc> m_ItemDescDic;
	/// <summary>
	/// Exposes the live map; GetGroupSource also iterates it through this property.
	/// </summary>
	public Dictionary<int, ItemDesc> ItemDescDic
	{
		get
		{
			return m_ItemDescDic;
		}
	}

    public ItemDesc GetItemData(int id)
    {
        ItemDesc descData = null;
        // A missing id logs a warning and returns null.
        if (!m_ItemDescDic.TryGetValue(id, out descData))
        {
            Debuger.LogWarning("item id = " + id + "is not Exist!");
        }
        return descData;
    }

    public int GetType(int id)
    {
        int type;
        ItemDesc descData = null;
        if (!m_ItemDescDic.TryGetValue(id, out descData))
        {
            Debuger.LogWarning("item id = " + id + "is not Exist!");
        }
        type = descData.m_attrType;
        return type;
    }

    public string GetGroupSource(int tempid)
    {
        // Scans every value and compares m_id instead of using the key, returning the first
        // match's group source, or null when nothing matches.
        foreach (ItemDesc descData in ItemDescDic.Values)
        {
            if (descData.m_id == tempid)
            {
                return descData.m_groupSource;
            }
        }
        return null;
    }

	public override void Load()
	{
		m_ItemDescDic = new Dictionary<int, ItemDesc> ();
		string xmlText = ResourcesManager.Instance.LoadConfigXML ("ItemConfig");
		ItemDesc[] data = ItemDesc.Parse (xmlText);
		for (int i = 0; i < data.Length; i++) {
			// A repeated id keeps the first entry and is only logged.
			if (!m_ItemDescDic.ContainsKey (data [i].m_id)) {
				m_ItemDescDic.Add (data [i].m_id, data [i]);
			} else {
				Debuger.Log ("ItemConfigid is repeated: " + data [i].m_id);
			}
		}
	}
}
