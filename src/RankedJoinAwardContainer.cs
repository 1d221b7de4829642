/*
 * Reads the RankedJoinAwardConfig XML, keeps one row per m_id in a dictionary and answers lookups
 * by id, returning null for an unknown id. Load builds a new dictionary each time it runs, so it
 * must come before any lookup or use of the exposed dictionary.
 */
using System.Collections.Generic;


    public class RankedJoinAwardContainer:DescContianer
    {
        private Dictionary<int, RankedJoinAwardDesc> m_RankedJoinAwardDescDic;

        public Dictionary<int, RankedJoinAwardDesc> RankedJoinAwardDescDic
        {
            get { return m_RankedJoinAwardDescDic; }
        }

        public RankedJoinAwardDesc GetRankedJoinAwardData(int id)
        {
            RankedJoinAwardDesc desc;
            if (m_RankedJoinAwardDescDic.TryGetValue(id, out desc))
            {
                return desc;
            }

            return null;
        }
        public override void Load()
        {
            m_RankedJoinAwardDescDic = new Dictionary<int, RankedJoinAwardDesc>();
            string configXml = ResourcesManager.Instance.LoadConfigXML("RankedJoinAwardConfig");
            RankedJoinAwardDesc[] descArray = RankedJoinAwardDesc.Parse(configXml);
            for (int i = 0; i < descArray.Length; i++)
            {
                // When two rows share an id, the first one read stays and the later one is
                // reported through Debuger.Log and skipped.
                if (!m_RankedJoinAwardDescDic.ContainsKey(descArray[i].m_id))
                {
                    m_RankedJoinAwardDescDic.Add(descArray[i].m_id, descArray[i]);
                }
                else
                {
                    Debuger.Log("RankedJoinAwardConfigid is repeated: " + descArray[i].m_id);
                }
            }
        }
    }
