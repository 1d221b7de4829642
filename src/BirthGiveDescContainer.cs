/*
 * Parses the BirthGiveConfig XML into a map keyed by id, which the BirthGiveDic property exposes
 * unchanged.
 */
using System.Collections.Generic;

public class BirthGiveDescContainer : DescContianer {

    private Dictionary<int, BirthGiveDesc> m_BirthGiveDic;
    public Dictionary<int, BirthGiveDesc> BirthGiveDic
    {
        get
        {
            return m_BirthGiveDic;
        }
    }

    public override void Load()
    {
        // Load rebuilds the map every time, dropping entries from any earlier load.
        m_BirthGiveDic = new Dictionary<int, BirthGiveDesc> ();
        string xmlText = ResourcesManager.Instance.LoadConfigXML ("BirthGiveConfig");
        BirthGiveDesc[] data = BirthGiveDesc.Parse (xmlText);
        for (int i = 0; i < data.Length; i++) {
            // A duplicate id keeps the first parsed entry; later ones are only logged.
            if (!m_BirthGiveDic.ContainsKey (data [i].m_id)) {
                m_BirthGiveDic.Add (data [i].m_id, data [i]);
            } else {
                Debuger.Log ("BirthGiveConfigid is repeated: " + data [i].m_id);
            }
        }
    }
}
