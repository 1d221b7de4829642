using System.Collections.Generic;
using System.Xml;


    /// <summary>
    /// Experience required per level.
    /// </summary>
    public class ExpDesc
    {
        ///<summary>
        /// 角色经验
        ///</summary>
        public int m_exp;
    
        ///<summary>
        /// 角色等级
        ///</summary>
        public int m_lv;

        /// <summary>
        /// Selects the root named ExpConfig and its ExpDesc children; any other root makes it
        /// return null.
        /// </summary>
        public static ExpDesc[] Parse(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlText);
            XmlNode xmlNode = xmlDoc.SelectSingleNode("ExpConfig");
            if (xmlNode == null) return null;
            List<ExpDesc> descList = new List<ExpDesc>();
            XmlNodeList xmlList = xmlNode.SelectNodes("ExpDesc");
            for (int i = 0; i < xmlList.Count; ++i)
            {
                XmlElement xmlElement = xmlList[i] as XmlElement;
                // Non-element nodes are skipped.
                if (xmlElement == null) continue;
                ExpDesc desc = new ExpDesc();
                desc.m_exp = XmlHelper.Str2Int(xmlElement.GetAttribute("exp"));
                desc.m_lv = XmlHelper.Str2Int(xmlElement.GetAttribute("lv"));
                descList.Add(desc);
            }
            return descList.ToArray();
        }
    }
