/*
 * Loads the ranked-award rows from the RankedAwardConfig XML and indexes them by the pair of
 * season and id2, so a row is found only when both numbers match. Load must run before
 * GetAwardData or the property is used, since the dictionary is created there.
 */
using System.Collections.Generic;


    public class RankedAwardContainer:DescContianer
    {
        private Dictionary<KeyValuePair<int, int>, RankedAwardDesc> m_RankedAwardDescDic;

        public Dictionary<KeyValuePair<int,int>,RankedAwardDesc> RankedAwardDescDic
        {
            get { return m_RankedAwardDescDic; }
        }

        public RankedAwardDesc GetAwardData(int id,int id2)
        {
            RankedAwardDesc desc;
            if (m_RankedAwardDescDic.TryGetValue(new KeyValuePair<int, int>(id,id2), out desc))
            {
                return desc;
            }

            return null;
        }
        public override void Load()
        {
            m_RankedAwardDescDic = new Dictionary<KeyValuePair<int, int>, RankedAwardDesc>();
            string configXml = ResourcesManager.Instance.LoadConfigXML("RankedAwardConfig");
            RankedAwardDesc[] descArray = RankedAwardDesc.Parse(configXml);
            for (int i = 0; i < descArray.Length; i++)
            {
                // Rows with season 3, id2 5 and season 3, id2 6 get separate keys; a second row
                // with season 3, id2 5 is logged and dropped, so the first one read wins.
                KeyValuePair<int, int> key = new KeyValuePair<int, int>(descArray[i].m_season, descArray[i].m_id2);
                if (!m_RankedAwardDescDic.ContainsKey(key))
                {
                    m_RankedAwardDescDic.Add(key, descArray[i]);
                }
                else
                {
                    Debuger.Log("RankedAwardConfigid is repeated: " + descArray[i].m_season+", id2 is repeated: "+descArray[i].m_id2);
                }
            }
        }
    }
