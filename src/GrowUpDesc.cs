/// <summary>
/// 成长体系成长配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One growth-tier row from a GrowUpConfig document, with energy held as a float and length as an
/// int.
/// </summary>
public class GrowUpDesc
{
    #region 私有数据
    /// <summary>
    /// 所需经验
    /// </summary>
    public float m_energy;
    /// <summary>
    /// 称号字符长度上限
    /// </summary>
    public int m_length;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public GrowUpDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Uses the same root check and child walk as the other Parse methods. A wrong root name gives
    /// null, and a root with no GrowUpDesc children gives an empty array.
    /// </summary>
    static public GrowUpDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("GrowUpConfig");
        if (node == null)
        {
            return null;
        }
        List<GrowUpDesc> dataList = new List<GrowUpDesc>();
        XmlNodeList nodeList = node.SelectNodes("GrowUpDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            GrowUpDesc obj = new GrowUpDesc();
            // XmlHelper converts both attributes, so missing or malformed text is handled however
            // that helper handles it.
            obj.m_energy = XmlHelper.Str2Float(xmlElm.GetAttribute("energy"));
            obj.m_length = XmlHelper.Str2Int(xmlElm.GetAttribute("length"));
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
