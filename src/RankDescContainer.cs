/*
 * Loads rank tiers from RankConfig keyed by id. GetDan maps a score to the highest tier id whose
 * m_integral threshold the score reaches; the other methods look tiers up by id or list the ids.
 */
using System.Collections.Generic;

public class RankDescContainer : DescContianer
{
	private Dictionary<int, RankDesc> m_RankDescDic;
	public Dictionary<int, RankDesc> RankDescDic
	{
		get
		{
			return m_RankDescDic;
		}
	}

    /// <summary>
    /// 获取段位
    /// </summary>
    /// <returns>The duan.</returns>
    /// <param name="id">Identifier.</param>
    public string GetDuan(int id)
    {
        RankDesc descData = null;
        m_RankDescDic.TryGetValue(id, out descData);
        // Returns null for an unknown id without logging, unlike GetData.
        if (descData != null)
        {
            return descData.m_name;
        }
        return null;
    }
    /// <summary>
    /// 获取段位
    /// </summary>
    /// <returns>The dan.</returns>
    /// <param name="score">Score.</param>
    public int GetDan(int score)
    {
        // Checks every tier: any tier whose m_integral is at most the score is a candidate, and
        // the largest id wins. With tiers 1 at 0, 2 at 100 and 3 at 300, a score of 150 gives 2,
        // and a score below every threshold gives 0.
        int ret = 0;
        foreach (RankDesc keyValue in m_RankDescDic.Values)
        {
            RankDesc descData = keyValue;
            if (descData.m_integral <= score)
            {
                if (descData.m_id > ret)
                {
                    ret = descData.m_id;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// 获取段位数据
    /// </summary>
    /// <returns>The data.</returns>
    /// <param name="id">Identifier.</param>
    public RankDesc GetData(int id)
    {
        RankDesc descData = null;
        // Logs a message and returns null when the id is missing.
        if (!m_RankDescDic.TryGetValue(id, out descData))
        {
            Debuger.Log("Rank Id : " + id + " is not exist!");
        }
        return descData;
    }

    /// <summary>
    /// 获取所有段位
    /// </summary>
    /// <returns>The all dan.</returns>
    public List<int> GetAllDan()
    {
        List<int> ret = new List<int>();
        foreach (int key in m_RankDescDic.Keys)
        {
            ret.Add(key);
        }
        return ret;
    }

	public override void Load()
	{
		m_RankDescDic = new Dictionary<int, RankDesc> ();
		string xmlText = ResourcesManager.Instance.LoadConfigXML ("RankConfig");
		RankDesc[] data = RankDesc.Parse (xmlText);
		for (int i = 0; i < data.Length; i++) {
			// A repeated id is logged as an error, and the first entry stays.
			if (!m_RankDescDic.ContainsKey (data [i].m_id)) {
				m_RankDescDic.Add (data [i].m_id, data [i]);
			} else {
				Debuger.LogError ("RankConfig id repeated: " + data [i].m_id);
			}
		}
	}
}
