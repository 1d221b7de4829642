/*
 * Builds a dictionary of SkinConfig rows keyed by m_id when Load runs and answers lookups by id,
 * returning null for an unknown id. Load must run before GetSkinData or SkinDescDic are used,
 * because until then the dictionary is null.
 */
using System.Collections.Generic;


    public class SkinDescContianer:DescContianer
    {
        private Dictionary<int, SkinDesc> m_SkinDescDic;

        public Dictionary<int, SkinDesc> SkinDescDic
        {
            get { return m_SkinDescDic; }
        }

        public SkinDesc GetSkinData(int id)
        {
            SkinDesc desc;
            if (m_SkinDescDic.TryGetValue(id, out desc))
            {
                return desc;
            }

            return null;
        }

        public override void Load()
        {
            m_SkinDescDic = new Dictionary<int, SkinDesc>();
            string configXml = ResourcesManager.Instance.LoadConfigXML("SkinConfig");
            SkinDesc[] descArray = SkinDesc.Parse(configXml);
            for (int i = 0; i < descArray.Length; i++)
            {
                // A repeated id keeps the first row read and only logs the later one.
                if (!m_SkinDescDic.ContainsKey(descArray[i].m_id))
                {
                    m_SkinDescDic.Add(descArray[i].m_id, descArray[i]);
                }
                else
                {
                    Debuger.Log("SkinConfigid is repeated: " + descArray[i].m_id);
                }
            }
        }
    }
