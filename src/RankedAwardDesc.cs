/// <summary>
/// 天梯赛季奖励丶排名奖励丶参与连胜奖励配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One award row from a RankedAwardConfig document. id, id2, season and the two values are ints,
/// and award is split into a string array.
/// </summary>
public class RankedAwardDesc
{
    #region 私有数据
    /// <summary>
    /// 奖励
    /// </summary>
    public string[] m_award;
    /// <summary>
    /// 描述
    /// </summary>
    public string m_desc;
    /// <summary>
    /// Id
    /// </summary>
    public int m_id;
    /// <summary>
    /// Id二级分类
    /// </summary>
    public int m_id2;
    /// <summary>
    /// 赛季
    /// </summary>
    public int m_season;
    /// <summary>
    /// 值1
    /// </summary>
    public int m_value1;
    /// <summary>
    /// 值2
    /// </summary>
    public int m_value2;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public RankedAwardDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a wrong root name and otherwise one object per direct RankedAwardDesc
    /// child. Rows that share an id or season are all kept.
    /// </summary>
    static public RankedAwardDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("RankedAwardConfig");
        if (node == null)
        {
            return null;
        }
        List<RankedAwardDesc> dataList = new List<RankedAwardDesc>();
        XmlNodeList nodeList = node.SelectNodes("RankedAwardDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            RankedAwardDesc obj = new RankedAwardDesc();
            // Str2StrArray decides the separator and what an empty award attribute becomes.
            obj.m_award = XmlHelper.Str2StrArray(xmlElm.GetAttribute("award"));
            obj.m_desc = xmlElm.GetAttribute("desc");
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            // id2 is read independently of id, and the pair is not checked for uniqueness here.
            obj.m_id2 = XmlHelper.Str2Int(xmlElm.GetAttribute("id2"));
            obj.m_season = XmlHelper.Str2Int(xmlElm.GetAttribute("season"));
            obj.m_value1 = XmlHelper.Str2Int(xmlElm.GetAttribute("value1"));
            // value1 and value2 go through the same int conversion as id.
            obj.m_value2 = XmlHelper.Str2Int(xmlElm.GetAttribute("value2"));
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
