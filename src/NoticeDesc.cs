/// <summary>
/// 游戏公告配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One announcement from a NoticeConfig document. Title, content and update time are all kept as
/// raw attribute strings.
/// </summary>
public class NoticeDesc
{
    #region 私有数据
    /// <summary>
    /// 公告标题
    /// </summary>
    public string m_Title;
    /// <summary>
    /// 公告内容
    /// </summary>
    public string m_Content;
    /// <summary>
    /// 公告更新的时间
    /// </summary>
    public string m_UpdateTime;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public NoticeDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Uses the same root-then-children walk as the other config parsers. A NoticeConfig root with
    /// no NoticeDesc children gives an empty array, and a different root name gives null.
    /// </summary>
    static public NoticeDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("NoticeConfig");
        if (node == null)
        {
            return null;
        }
        List<NoticeDesc> dataList = new List<NoticeDesc>();
        XmlNodeList nodeList = node.SelectNodes("NoticeDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            NoticeDesc obj = new NoticeDesc();
            // The attribute names here are capitalized, and GetAttribute matches names
            // case-sensitively, so a lowercase title attribute would read as empty.
            obj.m_Title = xmlElm.GetAttribute("Title");
            obj.m_Content = xmlElm.GetAttribute("Content");
            obj.m_UpdateTime = xmlElm.GetAttribute("UpdateTime");
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
