/*
 * Parses the BillboardConfig XML into a map keyed by id, which the Billboard property exposes
 * unchanged.
 */
using System.Collections.Generic;

public class BillboardDescContainer : DescContianer
{
    
    private Dictionary<int, BillboardDesc> m_Billboard;
    public Dictionary<int,BillboardDesc>  Billboard
    {
        get
        {
            return m_Billboard;
        }
    }

    public override void Load()
    {
        // Load replaces the map every time, so a reload starts empty.
        m_Billboard = new Dictionary<int, BillboardDesc> ();
        string xmlText = ResourcesManager.Instance.LoadConfigXML ("BillboardConfig");
        BillboardDesc[] data = BillboardDesc.Parse (xmlText);
        for (int i = 0; i < data.Length; i++) {
            // A duplicate id keeps the first parsed entry; later ones are only logged.
            if (!m_Billboard.ContainsKey (data [i].m_id)) {
                m_Billboard.Add (data [i].m_id, data [i]);
            } else {
                Debuger.Log ("BillboardConfigid is repeated:" + data [i].m_id);
            }
        }
    }
}
