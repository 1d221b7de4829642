/// <summary>
/// 全局配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Holds one key/desc/value entry from a GlobalConfig document. All three fields stay raw strings,
/// and none is converted to a number.
/// </summary>
public class GlobalDesc
{
    #region 私有数据
    /// <summary>
    /// Key值
    /// </summary>
    public string m_key;
    /// <summary>
    /// 描述
    /// </summary>
    public string m_desc;
    /// <summary>
    /// value
    /// </summary>
    public string m_value;    
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public GlobalDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns one GlobalDesc per GlobalDesc child of the GlobalConfig root, in document order, and
    /// keeps duplicate keys. It returns null when the root element has another name.
    /// </summary>
    static public GlobalDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        // Clearing the resolver keeps external DTDs and entities from being fetched while the text
        // loads.
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("GlobalConfig");
        if (node == null)
        {
            return null;
        }
        List<GlobalDesc> dataList = new List<GlobalDesc>();
        XmlNodeList nodeList = node.SelectNodes("GlobalDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            GlobalDesc obj = new GlobalDesc();
            // GetAttribute returns an empty string, not null, when the attribute is absent.
            obj.m_key = xmlElm.GetAttribute("key");
            obj.m_desc = xmlElm.GetAttribute("desc");
            obj.m_value = xmlElm.GetAttribute("value");
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
