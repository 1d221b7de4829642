/*
 * Process-wide static settings with no behavior of their own: version and protocol strings,
 * identity keys, service URLs, display flags, the SDK environment and server addresses.
 */
using UnityEngine;

public class CommonDefine
{
    //当前程序集版本号
    public static string LocalVersion = string.Empty;
    //新的程序集版本号
    public static string NewVersion = string.Empty;
    //强制更新(大版本)
    public static bool ForceUpdate = true;
    //协议版本
    public static string ProtoVersion = string.Empty;
    public static string Psp = string.Empty;

    //DeviceId
    public static string DeviceId = string.Empty;
    public static string ServerKey = string.Empty;
    public static string ClientSkey = string.Empty;

    //AppId
    public static string AppId = string.Empty;
    //Obb文件下载地址
    public static string ObbDownloadKey = string.Empty;
    //多渠道服务器配置信息url
    public static string ChannelConfigUrl = string.Empty;
    //后备渠道信息url
    public static string BackChannelUrl1 = string.Empty;
    public static string BackChannelUrl2 = string.Empty;
    //当前app在服务器上配置信息的url
    public static string VersionConfigUrl = string.Empty;
    //APK下载url
    public static string DownloadUrl = string.Empty;
    //公告url
    public static string VersionLogUrl = string.Empty;
    //游戏服务器资源url
    public static string ResUrl = string.Empty;
    //服务器列表获取url
    public static string ServerInfoReqUrl = string.Empty;
    //提交bug的url
    public static string BugReportUrl = string.Empty;
    //维护公告
    public static string MaintenanceTip = string.Empty;
    //SDK登陆的url
    public static string SdkLoginUrl = string.Empty;
    //礼包
    public static string GiftUrl = string.Empty;
    //公告
    public static string NoticeUrl = string.Empty;
    //是否展示公告
    public static bool ShowNotice = true;
    //是否不是屏锁机制
    public static bool ScreenTimeOut = true;
    //admob广告ID
    public static string AdMobUnitId = string.Empty;
    //应用市场连接
    public static string AppCommentUrl = string.Empty;
    //SDK环境配置
    public static SDK_ENVIRONMENT SDKEnvironment;
    /// <summary>
    /// These const values are copied into calling code at compile time, so dependent code must be
    /// rebuilt when they change.
    /// </summary>
    public const string CROPTEMP = "cropTemp";
    public const int NICK_NAME_MAX_LENGTH = 12;

    public static bool SuperEnter = false;
    /// <summary>
    /// The address fields have no initializer and hold their type's default until code assigns
    /// them.
    /// </summary>
    public static NetworkAdresss Server_GAME_ADRESS;
    public static NetworkAdresss Server_BATTLE_ADRESS;
    /// <summary>
    /// Starts at 0 until assigned.
    /// </summary>
    public static int Server_BATTLE_UDP_Port;
    /// <summary>
    /// IsWatching starts false. WatchId has no initializer, unlike the other strings here, so it
    /// starts null rather than empty.
    /// </summary>
    public static bool IsWatching;
    public static string WatchId;
    public static NetworkAdresss Server_CHAT_ADRESS;

    /// <summary>
    /// Starts false and holds any value assigned to it until the process ends.
    /// </summary>
    public static bool InMaintenance = false;
}
