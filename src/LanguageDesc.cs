/// <summary>
/// 语言实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One localized text entry from a LanguageConfig document. The id is kept as a string, so lookups
/// compare text, not numbers.
/// </summary>
public class LanguageDesc
{
    #region 私有数据
    /// <summary>
    /// Id
    /// </summary>
    public string m_id;
    /// <summary>
    /// 文本
    /// </summary>
    public string m_text;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public LanguageDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a wrong root name and otherwise one entry per LanguageDesc child, in order.
    /// Two entries with the same id are both kept.
    /// </summary>
    static public LanguageDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("LanguageConfig");
        if (node == null)
        {
            return null;
        }
        List<LanguageDesc> dataList = new List<LanguageDesc>();
        XmlNodeList nodeList = node.SelectNodes("LanguageDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            LanguageDesc obj = new LanguageDesc();
            obj.m_id = xmlElm.GetAttribute("id");
            // A missing text attribute gives an empty string, not null.
            obj.m_text = xmlElm.GetAttribute("text");
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
