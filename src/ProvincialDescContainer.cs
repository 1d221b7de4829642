/*
 * Loads region entries from ProvincialConfig keyed by an int id. Lookups by id return the
 * m_province or m_provincial text and fall back to the id as a string. GetProvinceCodeByName goes
 * the other way with a linear scan, and GetAllProvince lists every id.
 */
using System.Collections.Generic;

public class ProvincialDescContainer : DescContianer
{
	private Dictionary<int, ProvincialDesc> m_ProvincialDescDic;
	public Dictionary<int, ProvincialDesc> ProvincialDescDic
	{
		get
		{
			return m_ProvincialDescDic;
		}
	}

    /// <summary>
    /// 通过ID  获取省份的 城市
    /// </summary>
    /// <returns>The province.</returns>
    /// <param name="id">Identifier.</param>
    public string GetProvince(int id)
    {
        ProvincialDesc descData = null;
        m_ProvincialDescDic.TryGetValue(id, out descData);
        // An unknown id such as 99 comes back as the text 99 rather than null.
        if (descData != null)
        {
            return descData.m_province;
        }
        else
        {
            return id.ToString();
        }
    }

    /// <summary>
    /// 通过ID 省份
    /// </summary>
    /// <returns>The province by identifier.</returns>
    /// <param name="id">Identifier.</param>
    public string GetProvinceById(int id)
    {
        ProvincialDesc descData = null;
        // Same lookup as GetProvince, but it returns m_provincial; it also falls back to the id as
        // text.
        m_ProvincialDescDic.TryGetValue(id, out descData);
        if (descData != null)
        {
            return descData.m_provincial;
        }
        else
        {
            return id.ToString();
        }
    }

    /// <summary>
    /// 获取所有的城市
    /// </summary>
    /// <returns>The all province.</returns>
    public List<int> GetAllProvince()
    {
        // Builds a new list of keys on each call, so changing it leaves the dictionary untouched.
        List<int> temp = new List<int>();
        foreach (int key in m_ProvincialDescDic.Keys)
        {
            temp.Add(key);
        }
        return temp;
    }

    /// <summary>
    /// 获取地区
    /// </summary>
    /// <returns>The province code by name.</returns>
    /// <param name="provinceName">Province name.</param>
    public int GetProvinceCodeByName(string provinceName)
    {
        // Copies the values and compares m_province by exact, case-sensitive equality. It returns
        // the id of the first match, or 0 when nothing matches.
        List<ProvincialDesc> Provincials = new List<ProvincialDesc>(m_ProvincialDescDic.Values);
        for (int i = 0; i < Provincials.Count; i++)
        {
            if (Provincials[i].m_province == provinceName)
            {
                return Provincials[i].m_id;
            }
        }
        return 0;
    }

	public override void Load()
	{
		m_ProvincialDescDic = new Dictionary<int, ProvincialDesc> ();
		string xmlText = ResourcesManager.Instance.LoadConfigXML ("ProvincialConfig");
		ProvincialDesc[] data = ProvincialDesc.Parse (xmlText);
		for (int i = 0; i < data.Length; i++) {
			// A repeated id is logged as an error and the first entry is kept.
			if (!m_ProvincialDescDic.ContainsKey (data [i].m_id)) {
				m_ProvincialDescDic.Add (data [i].m_id, data [i]);
			} else {
				Debuger.LogError ("ProvincialConfig id repeated: " + data [i].m_id);
			}
		}
	}
}
