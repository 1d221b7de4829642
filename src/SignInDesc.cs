/// <summary>
/// 签到配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One sign-in reward row from a SignInConfig document. award and icon stay strings, while
/// awardNeed, day, id and month become ints.
/// </summary>
public class SignInDesc
{
    #region 私有数据
    /// <summary>
    /// 签到奖励
    /// </summary>
    public string m_award;
    /// <summary>
    /// 签到奖励需求
    /// </summary>
    public int m_awardNeed;
    /// <summary>
    /// 签到日期
    /// </summary>
    public int m_day;
    /// <summary>
    /// 代金券图标
    /// </summary>
    public string m_icon;
    /// <summary>
    /// ID
    /// </summary>
    public int m_id;
    /// <summary>
    /// 签到月份
    /// </summary>
    public int m_month;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public SignInDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a root not named SignInConfig. Otherwise it returns one SignInDesc per
    /// direct child of that name, in document order.
    /// </summary>
    static public SignInDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("SignInConfig");
        if (node == null)
        {
            return null;
        }
        List<SignInDesc> dataList = new List<SignInDesc>();
        XmlNodeList nodeList = node.SelectNodes("SignInDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            SignInDesc obj = new SignInDesc();
            // award is kept as one raw string here, unlike the award arrays in the ladder reward
            // configs.
            obj.m_award = xmlElm.GetAttribute("award");
            obj.m_awardNeed = XmlHelper.Str2Int(xmlElm.GetAttribute("awardNeed"));
            // day and month are converted separately and not checked against each other, so a day
            // beyond the month's length passes through unchanged.
            obj.m_day = XmlHelper.Str2Int(xmlElm.GetAttribute("day"));
            obj.m_icon = xmlElm.GetAttribute("icon");
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            obj.m_month = XmlHelper.Str2Int(xmlElm.GetAttribute("month"));
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
