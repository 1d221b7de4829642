/// <summary>
/// 天梯配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One ladder tier from a RankConfig document. Only id and integral are numbers, while rank,
/// rankNumber and setting stay strings even when they hold digits.
/// </summary>
public class RankDesc
{
    #region 私有数据
    /// <summary>
    /// 天梯勋章
    /// </summary>
    public string m_badge;
    /// <summary>
    /// 天梯描述
    /// </summary>
    public string m_desc;
    /// <summary>
    /// Id
    /// </summary>
    public int m_id;
    /// <summary>
    /// 天梯积分范围
    /// </summary>
    public int m_integral;
    /// <summary>
    /// 天梯名称
    /// </summary>
    public string m_name;
    /// <summary>
    /// 天梯段位
    /// </summary>
    public string m_rank;
    /// <summary>
    /// 天梯节数
    /// </summary>
    public string m_rankNumber;
    /// <summary>
    /// 配置
    /// </summary>
    public string m_setting;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public RankDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a root not named RankConfig. Otherwise it returns one RankDesc per direct
    /// RankDesc child, in document order, without sorting by integral or id.
    /// </summary>
    static public RankDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        // Matches only the document's root element, since the XPath is evaluated from the document
        // node.
        XmlNode node = doc.SelectSingleNode("RankConfig");
        if (node == null)
        {
            return null;
        }
        List<RankDesc> dataList = new List<RankDesc>();
        XmlNodeList nodeList = node.SelectNodes("RankDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            RankDesc obj = new RankDesc();
            obj.m_badge = xmlElm.GetAttribute("badge");
            obj.m_desc = xmlElm.GetAttribute("desc");
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            // integral is parsed as a single int, and any range it stands for is not split here.
            obj.m_integral = XmlHelper.Str2Int(xmlElm.GetAttribute("integral"));
            obj.m_name = xmlElm.GetAttribute("name");
            obj.m_rank = xmlElm.GetAttribute("rank");
            // rankNumber is stored as read, so comparing rankNumber values compares text.
            obj.m_rankNumber = xmlElm.GetAttribute("rankNumber");
            obj.m_setting = xmlElm.GetAttribute("setting");
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
