/// <summary>
/// 天梯开启关闭时间配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One ladder schedule row from a RankedGameConfig document. Every field except name is converted
/// to an int, including open, close and the per-tier values baijin, baiyin, huangjin, qingtong and
/// zuanshi.
/// </summary>
public class RankedGameDesc
{
    #region 私有数据
    /// <summary>
    /// 白金
    /// </summary>
    public int m_baijin;
    /// <summary>
    /// 白银
    /// </summary>
    public int m_baiyin;
    /// <summary>
    /// 结算时间
    /// </summary>
    public int m_close;
    /// <summary>
    /// 首胜
    /// </summary>
    public int m_firstWin;
    /// <summary>
    /// 黄金
    /// </summary>
    public int m_huangjin;
    /// <summary>
    /// id
    /// </summary>
    public int m_id;
    /// <summary>
    /// 参加赛季奖励
    /// </summary>
    public int m_join;
    /// <summary>
    /// 名字
    /// </summary>
    public string m_name;
    /// <summary>
    /// 开启时间
    /// </summary>
    public int m_open;
    /// <summary>
    /// 青铜
    /// </summary>
    public int m_qingtong;
    /// <summary>
    /// 赛季奖励
    /// </summary>
    public int m_seasonReward;
    /// <summary>
    /// 周末双倍首胜
    /// </summary>
    public int m_weekendFirstWin;
    /// <summary>
    /// 周末双倍参加奖励
    /// </summary>
    public int m_weekendJoin;
    /// <summary>
    /// 钻石
    /// </summary>
    public int m_zuanshi;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public RankedGameDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a root not named RankedGameConfig. Otherwise it walks the direct
    /// RankedGameDesc children in document order.
    /// </summary>
    static public RankedGameDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("RankedGameConfig");
        if (node == null)
        {
            return null;
        }
        List<RankedGameDesc> dataList = new List<RankedGameDesc>();
        XmlNodeList nodeList = node.SelectNodes("RankedGameDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            // Skips any selected node that is not an XmlElement.
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            RankedGameDesc obj = new RankedGameDesc();
            // Each attribute is fetched by name, so attribute order in the XML does not matter.
            obj.m_baijin = XmlHelper.Str2Int(xmlElm.GetAttribute("baijin"));
            obj.m_baiyin = XmlHelper.Str2Int(xmlElm.GetAttribute("baiyin"));
            // close and open are plain ints, and any time unit or format is left to callers.
            obj.m_close = XmlHelper.Str2Int(xmlElm.GetAttribute("close"));
            obj.m_firstWin = XmlHelper.Str2Int(xmlElm.GetAttribute("firstWin"));
            obj.m_huangjin = XmlHelper.Str2Int(xmlElm.GetAttribute("huangjin"));
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            obj.m_join = XmlHelper.Str2Int(xmlElm.GetAttribute("join"));
            // name is the only attribute kept as a raw string.
            obj.m_name = xmlElm.GetAttribute("name");
            obj.m_open = XmlHelper.Str2Int(xmlElm.GetAttribute("open"));
            obj.m_qingtong = XmlHelper.Str2Int(xmlElm.GetAttribute("qingtong"));
            // seasonReward, weekendFirstWin and weekendJoin use the same int conversion. Nothing
            // checks how the weekend values relate to firstWin or join.
            obj.m_seasonReward = XmlHelper.Str2Int(xmlElm.GetAttribute("seasonReward"));
            obj.m_weekendFirstWin = XmlHelper.Str2Int(xmlElm.GetAttribute("weekendFirstWin"));
            obj.m_weekendJoin = XmlHelper.Str2Int(xmlElm.GetAttribute("weekendJoin"));
            obj.m_zuanshi = XmlHelper.Str2Int(xmlElm.GetAttribute("zuanshi"));
            dataList.Add(obj);
        }
        // A root with no RankedGameDesc children gives a zero-length array, not null.
        return dataList.ToArray();
    }
    #endregion
}
