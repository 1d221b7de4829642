/*
 * Holds the StoreConfig rows keyed by m_id after Load and answers several queries over them: a
 * direct lookup by id, a name search by m_order, and scans by id for drop sources and the resource
 * code.
 */
using System.Collections.Generic;


    public class StoreDescContianer:DescContianer
    {
        private Dictionary<int, StoreDesc> m_myStorDescDic;

        public Dictionary<int, StoreDesc> MyStorDescDic
        {
            get { return m_myStorDescDic; }
        }

        public StoreDesc GetData(int id)
        {
            StoreDesc storDesc = null; 
            m_myStorDescDic.TryGetValue(id,out storDesc);
            return storDesc;
        }

        /// <summary>
        /// The id argument is matched against m_order, not m_id; with no match the result is an
        /// empty string rather than null.
        /// </summary>
        public string GetName(int id)
        {
            StoreDesc sDesc = GetIdInOrder(id);
            string name = string.Empty;
            if (sDesc != null) name = sDesc.m_name;
            return name;
        }

        /// <summary>
        /// Scans all rows and returns the first whose m_order equals order, in dictionary
        /// enumeration order, or null.
        /// </summary>
        private StoreDesc GetIdInOrder(int order)
        {
            foreach (StoreDesc desc in m_myStorDescDic.Values)
            {
                if (desc.m_order == order)
                {
                    return desc;
                }
            }
            return null;
        }
        /// <summary>
        /// Since ids are unique keys, at most one row matches; its m_dropSource values are copied
        /// into a new list, so an unknown id gives an empty list, never null.
        /// </summary>
        public List<int > GetDropSource(int type)
        {
            List<int> tmpList = new List<int >();

            foreach (StoreDesc desc in m_myStorDescDic.Values)
            {
                if (desc.m_id == type)
                {
                    for (int i = 0; i < desc.m_dropSource.Length; i++)
                    {
                        tmpList.Add(desc.m_dropSource[i]);
                    }                   
                }
            }
            return tmpList;
        }

        /// <summary>
        /// Returns the m_resCode of the row with this id, or 0 if none, so a row whose code is 0
        /// looks the same to the caller.
        /// </summary>
        public int GetResCode(int type)
        {
            foreach (StoreDesc desc in m_myStorDescDic.Values)
            {
                if (desc.m_id == type)
                {
                    return desc.m_resCode;
                }
            }
            return 0;
        }
        public override void Load()
        {
            m_myStorDescDic = new Dictionary<int, StoreDesc>();
            string configXml = ResourcesManager.Instance.LoadConfigXML("StoreConfig");
            StoreDesc[] descArray = StoreDesc.Parse(configXml);
            for (int i = 0; i < descArray.Length; i++)
            {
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
