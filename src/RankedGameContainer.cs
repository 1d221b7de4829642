/*
 * Loads the RankedGameConfig XML into a dictionary keyed by m_id and serves lookups from it. Load
 * must run first because the dictionary is only created there, and each call to Load replaces it.
 */
using System.Collections.Generic;


    public class RankedGameContainer:DescContianer
    {
        private Dictionary<int, RankedGameDesc> m_RankedGameDescDic;

        public Dictionary<int, RankedGameDesc> RankedGameDescDic
        {
            get { return m_RankedGameDescDic; }
        }

        public RankedGameDesc GetRankedGameData(int id)
        {
            RankedGameDesc desc;
            // An id with no row gives null rather than an exception, so callers must check the
            // result.
            if (m_RankedGameDescDic.TryGetValue(id, out desc))
            {
                return desc;
            }

            return null;
        }
        public override void Load()
        {
            m_RankedGameDescDic = new Dictionary<int, RankedGameDesc>();
            string configXml = ResourcesManager.Instance.LoadConfigXML("RankedGameConfig");
            RankedGameDesc[] descArray = RankedGameDesc.Parse(configXml);
            for (int i = 0; i < descArray.Length; i++)
            {
                // Duplicate ids keep the first row read; later ones are only logged.
                if (!m_RankedGameDescDic.ContainsKey(descArray[i].m_id))
                {
                    m_RankedGameDescDic.Add(descArray[i].m_id, descArray[i]);
                }
                else
                {
                    Debuger.Log("RankedGameConfigid is repeated: " + descArray[i].m_id);
                }
            }
        }
    }
