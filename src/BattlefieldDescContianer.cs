/*
 * Holds the battlefield config entries keyed by id after Load parses the BattlefieldConfig XML;
 * GetData and the dictionary property both read that map.
 */
using System.Collections.Generic;

public class BattlefieldDescContianer : DescContianer
{
    private Dictionary<int, BattlefieldDesc> m_battleFieldDescDic;
    public Dictionary<int, BattlefieldDesc> BattleFieldDescDic
    {
        get
        {
            return m_battleFieldDescDic;
        }
    }

    /// <summary>
    /// Returns null when the id is missing, because TryGetValue leaves the out value at its
    /// default.
    /// </summary>
    public BattlefieldDesc GetData(int id)
    {
        BattlefieldDesc descData = null;
        m_battleFieldDescDic.TryGetValue(id, out descData);
        return descData;
    }

    public override void Load()
    {
        // Load creates a new dictionary each time, so a reload after DataManager.Reset starts
        // empty instead of merging with old entries.
        m_battleFieldDescDic = new Dictionary<int, BattlefieldDesc>();
        string xmlTxt = ResourcesManager.Instance.LoadConfigXML("BattlefieldConfig");
        BattlefieldDesc[] data = BattlefieldDesc.Parse(xmlTxt);

        for (int i = 0; i < data.Length; i++)
        {
            // On a duplicate id the first parsed entry is kept and later ones are only logged.
            if (!m_battleFieldDescDic.ContainsKey(data[i].m_id))
            {
                m_battleFieldDescDic.Add(data[i].m_id, data[i]);
            }
            else
            {
                Debuger.Log("BattlefieldConfig : id is repeated: " + data[i].m_id);
            }
        }
    }
}
