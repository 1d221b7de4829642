/// <summary>
/// 省会配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One province row from a ProvincialConfig document: a numeric id plus the province and provincial
/// names as strings.
/// </summary>
public class ProvincialDesc
{
    #region 私有数据
    /// <summary>
    /// 省会id
    /// </summary>
    public int m_id;
    /// <summary>
    /// 省份名称
    /// </summary>
    public string m_province;
    /// <summary>
    /// 省会名称
    /// </summary>
    public string m_provincial;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public ProvincialDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a root not named ProvincialConfig. Otherwise it walks the root's direct
    /// ProvincialDesc children in order and returns them as an array.
    /// </summary>
    static public ProvincialDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("ProvincialConfig");
        if (node == null)
        {
            return null;
        }
        List<ProvincialDesc> dataList = new List<ProvincialDesc>();
        XmlNodeList nodeList = node.SelectNodes("ProvincialDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            // Skips any selected node that is not an element.
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            ProvincialDesc obj = new ProvincialDesc();
            // Only id goes through XmlHelper, and the two names are stored as read.
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            obj.m_province = xmlElm.GetAttribute("province");
            obj.m_provincial = xmlElm.GetAttribute("provincial");
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
