/*
 * Maps snake length to an energy threshold from GrowUpConfig, converting energy to length and
 * length to energy.
 */
using System.Collections.Generic;

public class GrowUpDescContianer : DescContianer {

	private Dictionary<int, GrowUpDesc> m_GrowUpDescDic;
	public Dictionary<int, GrowUpDesc> GrowUpDescDic
	{
		get
		{
			return m_GrowUpDescDic;
		}
	}

    public int GetGrowUpLength(float energy)
    {
        int length = 0;
        // Walks the entries in the dictionary's enumeration order and stops at the first whose
        // threshold exceeds energy, returning that entry's length minus one. With rows for length
        // 1 at 10 and length 2 at 30, energy 20 gives 1, energy 5 gives 0, and energy 40 passes
        // every row and returns 2.
        Dictionary<int, GrowUpDesc>.ValueCollection.Enumerator values = m_GrowUpDescDic.Values.GetEnumerator();
        while (values.MoveNext())
        {
            if (energy < values.Current.m_energy)
            {
                return values.Current.m_length - 1;
            }
            length = values.Current.m_length;
        }
        return length;
    }

    public float GetEneryToLength(int Length)
    {
        if (m_GrowUpDescDic.ContainsKey(Length))
        {
            return m_GrowUpDescDic[Length].m_energy;
        }
        // A length with no row returns a fixed 300.
        return 300;
    }

	public override void Load()
	{
		m_GrowUpDescDic = new Dictionary<int, GrowUpDesc> ();
		string xmlText = ResourcesManager.Instance.LoadConfigXML ("GrowUpConfig");
		GrowUpDesc[] data = GrowUpDesc.Parse (xmlText);
		for (int i = 0; i < data.Length; i++) {
			// The map is keyed by m_length; a repeated length keeps the first row and is only
			// logged.
			if (!m_GrowUpDescDic.ContainsKey (data [i].m_length)) {
				m_GrowUpDescDic.Add (data [i].m_length, data [i]);
			} else {
				Debuger.Log ("GrowUpConfiglength is repeated: " + data [i].m_length);
			}
		}
	}
}
