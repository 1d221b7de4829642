/*
 * Maps a player level to a total experience value loaded from ExpConfig.
 */
using System.Collections.Generic;

public class ExpDescContianer : DescContianer
{
    private Dictionary<int, ExpDesc> m_ExpDescDic;

    /// <summary>
    /// 获取指定玩家等级的总经验
    /// </summary>
    /// <returns>The exp.</returns>
    /// <param name="lv">Lv.</param>
    public int GetExp(int lv)
    {
        ExpDesc expData = null;
        // Looks up the exact level; values between listed levels are not interpolated.
        m_ExpDescDic.TryGetValue(lv, out expData);
        if (expData != null)
        {
            return expData.m_exp;
        }
        else
        {
            // A level missing from the table yields 1, not 0.
            return 1;
        }
    }

    public override void Load()
    {
        // The map is keyed by m_lv rather than an id; a repeated level keeps the first row and
        // logs a warning.
        m_ExpDescDic = new Dictionary<int, ExpDesc>();
        string xmlText = ResourcesManager.Instance.LoadConfigXML("ExpConfig");
        ExpDesc[] data = ExpDesc.Parse(xmlText);
        for (int i = 0; i < data.Length; i++)
        {
            if (!m_ExpDescDic.ContainsKey(data[i].m_lv))
            {
                m_ExpDescDic.Add(data[i].m_lv, data[i]);
            }
            else
            {
                Debuger.LogWarning("ExpConfig : lv is repeated: " + data[i].m_lv);
            }
        }

    }
}
