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

/// <summary>
/// Index of a part in an item's groupSource ("face#head#body").
/// </summary>
public enum E_CostumeType
{
    E_Face = 0,
    E_Head,
    E_Body,
}

/// <summary>
/// Team ids the battle server sends; 0 is no team.
/// </summary>
public enum ETeamId
{
    Red = 1,
    Blue,
    Yellow,
}

/// <summary>
/// BattlefieldConfig ids.
/// </summary>
public enum EBattlefield
{
    Normal = 1,
    Endless = 2,
    Multiple = 3,
}

/// <summary>
/// BattlefieldDesc.m_type values that lead to ResultView (2 is the team result).
/// </summary>
public enum UIType
{
    Normal = 1,
    Arcade = 3,
}
