/*
 * Turns a VersionConfig XML document into VersionDesc objects that hold client update, download,
 * notice, advertising and maintenance settings. Parse loads the text, checks that the root element
 * is named VersionConfig, and maps each direct VersionDesc child's attributes onto one object. The
 * four flags ForceUpdate, ShowNotice, ScreenTimeOut and InMaintenance go through
 * XmlHelper.Str2Bool, and every other attribute is copied as a raw string. No state is shared
 * between calls, and each call builds a new document.
 */
using System.Collections.Generic;
using System.Xml;

public class VersionDesc
{
    #region 私有数据
    /// <summary>
    /// 版本号
    /// </summary>
    public string m_Version;
    /// <summary>
    /// 版本下载地址
    /// </summary>
    public string m_DownloadUrl;
    /// <summary>
    /// 版本日志下载地址
    /// </summary>
    public string m_VersionLogUrl;
    /// <summary>
    /// 是否强制更新
    /// </summary>
    public bool m_ForceUpdate;
    /// <summary>
    /// 资源包地址
    /// </summary>
    public string m_ResUrl;
    /// <summary>
    /// 测试资源包地址
    /// </summary>
    public string m_TestResUrl;
    /// <summary>
    /// 服务器地址信息列表下载地址
    /// </summary>
    public string m_ServerInfoUrl;
    /// <summary>
    /// 测试服务器地址信息列表下载地址
    /// </summary>
    public string m_TestServerInfoUrl;
    /// <summary>
    /// 问题反馈地址
    /// </summary>
    public string m_BugReportUrl;
    /// <summary>
    /// SDK登陆地址前缀
    /// </summary>
    public string m_SdkLoginUrl;
    /// <summary>
    /// 领取礼包URL
    /// </summary>
    public string m_GiftUrl;
    /// <summary>
    /// 公告URL
    /// </summary>
    public string m_NoticeUrl;
    /// <summary>
    /// 测试公告URL
    /// </summary>
    public string m_TestNoticeUrl;
    /// <summary>
    /// 是否启用公告
    /// </summary>
    public bool m_ShowNotice;
    /// <summary>
    /// Filled from the ScreenTimeOut attribute through Str2Bool, like the other flags.
    /// </summary>
    public bool m_ScreenTimeOut;
    /// <summary>
    /// 广告读取资源名称
    /// </summary>
    public string m_AdsUnitId;
    /// <summary>
    /// 广告读取资源名称
    /// </summary>
    public string m_TestAdsUnitId;
    /// <summary>
    /// AppCommentUrl地址
    /// </summary>
    public string m_AppCommentUrl;
    /// <summary>
    /// 是否在维护
    /// </summary>
    public bool m_InMaintenance;
    /// <summary>
    /// 维护提示
    /// </summary>
    public string m_MaintenanceTip;
    #endregion



    #region 构造析构
    /// <summary>
    /// 构造函数
    /// </summary>
    public VersionDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a wrong root name and an empty array when there are no VersionDesc
    /// children. Every VersionDesc child becomes an entry, so several version rows may be returned
    /// and picking one is left to the caller.
    /// </summary>
    static public VersionDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        // Clearing the resolver stops the load from fetching external DTDs or entities.
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("VersionConfig");
        if (node == null)
        {
            return null;
        }
        List<VersionDesc> dataList = new List<VersionDesc>();
        XmlNodeList nodeList = node.SelectNodes("VersionDesc");
        for (int i = 0; i < nodeList.Count; i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            VersionDesc obj = new VersionDesc();
            // Version stays a string, so any ordering of versions must be done by the caller,
            // since no numeric comparison happens here.
            obj.m_Version = xmlElm.GetAttribute ("Version");
            obj.m_DownloadUrl = xmlElm.GetAttribute ("DownloadUrl");
            obj.m_VersionLogUrl = xmlElm.GetAttribute ("VersionLogUrl");
            // A missing ForceUpdate attribute reaches Str2Bool as an empty string, so the flag
            // then depends on how that helper treats empty text.
            obj.m_ForceUpdate = XmlHelper.Str2Bool (xmlElm.GetAttribute ("ForceUpdate"));
                obj.m_ResUrl = xmlElm.GetAttribute ("ResUrl");
                obj.m_TestResUrl = xmlElm.GetAttribute ("TestResUrl");
                obj.m_ServerInfoUrl = xmlElm.GetAttribute ("ServerInfoUrl");
                obj.m_TestServerInfoUrl = xmlElm.GetAttribute ("TestServerInfoUrl");
                obj.m_BugReportUrl = xmlElm.GetAttribute ("BugReportUrl");
                obj.m_SdkLoginUrl = xmlElm.GetAttribute ("SdkLoginUrl");
                obj.m_GiftUrl = xmlElm.GetAttribute ("GiftUrl");
                obj.m_NoticeUrl = xmlElm.GetAttribute ("NoticeUrl");
                obj.m_TestNoticeUrl = xmlElm.GetAttribute ("TestNoticeUrl");
                obj.m_ShowNotice = XmlHelper.Str2Bool(xmlElm.GetAttribute("ShowNotice"));
            obj.m_ScreenTimeOut = XmlHelper.Str2Bool(xmlElm.GetAttribute ("ScreenTimeOut"));
                obj.m_AdsUnitId = xmlElm.GetAttribute ("AdsUnitId");
                obj.m_TestAdsUnitId = xmlElm.GetAttribute ("TestAdsUnitId");
                obj.m_AppCommentUrl = xmlElm.GetAttribute ("AppCommentUrl");
                // InMaintenance and MaintenanceTip are read independently, so a tip may be present
                // while the flag is false.
                obj.m_InMaintenance = XmlHelper.Str2Bool(xmlElm.GetAttribute("InMaintenance"));
                obj.m_MaintenanceTip = xmlElm.GetAttribute ("MaintenanceTip");

            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
