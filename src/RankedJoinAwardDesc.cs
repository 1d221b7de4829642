/// <summary>
/// 天梯参与奖励配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One participation reward row from a RankedJoinAwardConfig document: an int id, a description,
/// and award split into a string array.
/// </summary>
public class RankedJoinAwardDesc
{
    #region 私有数据
    /// <summary>
    /// 天梯赛季连胜
    /// </summary>
    public string[] m_award;
    /// <summary>
    /// 描述
    /// </summary>
    public string m_desc;
    /// <summary>
    /// id
    /// </summary>
    public int m_id;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public RankedJoinAwardDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a wrong root name. Otherwise it returns one object per direct
    /// RankedJoinAwardDesc child, in document order.
    /// </summary>
    static public RankedJoinAwardDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("RankedJoinAwardConfig");
        if (node == null)
        {
            return null;
        }
        List<RankedJoinAwardDesc> dataList = new List<RankedJoinAwardDesc>();
        XmlNodeList nodeList = node.SelectNodes("RankedJoinAwardDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            RankedJoinAwardDesc obj = new RankedJoinAwardDesc();
            // Str2StrArray splits award into parts and also decides the result for an empty
            // attribute.
            obj.m_award = XmlHelper.Str2StrArray(xmlElm.GetAttribute("award"));
            obj.m_desc = xmlElm.GetAttribute("desc");
            // id is not checked for duplicates, so repeated ids all appear in the result.
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
