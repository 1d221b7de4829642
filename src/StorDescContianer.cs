/*
 * Loads the StoreConfig XML into a dictionary keyed by m_id and exposes it through MyStorDescDic;
 * the property returns null until Load has run.
 */
using System.Collections.Generic;


    public class StorDescContianer : DescContianer
    {
        private Dictionary<int, StoreDesc> m_myStorDescDic;

        public Dictionary<int, StoreDesc> MyStorDescDic
        {
            get { return m_myStorDescDic; }
        }

        public override void Load()
        {
            m_myStorDescDic = new Dictionary<int, StoreDesc>();
            string configXml = ResourcesManager.Instance.LoadConfigXML("StoreConfig");
            StoreDesc[] descArray = StoreDesc.Parse(configXml);
            for (int i = 0; i < descArray.Length; i++)
            {
                // When ids repeat, the first row read is kept and each later one is logged and
                // skipped.
                if (!m_myStorDescDic.ContainsKey(descArray[i].m_id))
                {
                    m_myStorDescDic.Add(descArray[i].m_id, descArray[i]);
                }
                else
                {
                    Debuger.Log("StoreConfig : id is repeated: " + descArray[i].m_id);
                }
            }
        }
    }
