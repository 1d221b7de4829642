using UnityEngine;

public enum IconType
{
    None = 0,
    Gem,
    Money,
    Prop
}

/// <summary>
/// 活动跳转功能
/// </summary>
public enum ActivitySkip
{
    None = 0,
    Store,     //商店,
    Share,     //分享
}

public enum ChatType
{
    None = 0,
    SystemType,     //系统频道
    HornType,       //喇叭频道
    CommonalityType, //讨论频道(以前叫"公共")
    PrivateChatType,//私聊频道
    TroopType,      //军团频道
}

public enum EscapeState
{
    Hide = 0,   // 脱离并藏匿
    Ignore,     // 忽略怪物
    Wait,       // 等待打死
}

public enum ELoginWay
{
    Guest = 0,
    Mobile,
    Account,
}

public enum ECropHeadType
{
    TakePhoto = 0,
    GallaryChoose,
}
