/*
 * Defines a handler delegate that takes an EventPackage, and an enumeration of logic event kinds,
 * from startup and update failures through items, mail, chat, rooms, battles and phone binding.
 */
using ProtoBuf;

/// <summary>
/// Handlers get all event data in one EventPackage, so every event kind shares this single
/// signature.
/// </summary>
public delegate void LogicEventHandler(EventPackage package);


public enum LogicEventType
{
    /// <summary>
    /// None takes the value zero, so an unset LogicEventType field reads as None.
    /// </summary>
    None,
    GetVersionConfigFailed,
    GetNewVersion,
    InitSDKFailed,
    ChannelNotDefine,
    ChannelGetFailed,
    ResourcesPrepare,
    InitSDK,
    ResUpdateError,
    DownloadManagerInitError,
    ConfigInitProgress,
    GetChannelConfig,
    GetVersionConfig,
    GetResVersionConfig,
    ConnectLoginServer,
    OnLoginQueue,

    /// <summary>
    /// No member has an explicit value, so each one's number is its position counted from zero;
    /// inserting or removing a member renumbers every later one, which matters wherever these
    /// values are stored or compared as integers.
    /// </summary>
    ItemList_Add,
    Store_Update,
    ItemList_Update,
    ItemList_Del,
    Equip_Update,
    FriendUpdate,
    Search,
    AttentionAndBlack,
    UserInfor,
    Rank_Updata,
    UseItem,
    ChangePlayerSet,
    UpdateGive,
    GetGiveList,
    FansRank,
    UpdateGold,
    UpdateMoney,

    //Mail
    Mails_OpenUI,
    Mails_InitMailsList,
    Mails_DeleteMail,
    Mails_DetailInfo,
    Mails_GetItems,
    Mails_PushMails,
    //Day award
    Standard_PrizeBack,
    PrizePop_View,

    //每日签到
    SignList_Update,
    Sign_Success,
    PreviousSign_Update,
    PreviousSign_Success,

    AddChatMsg,
    ChatPrivate,
    
    GetShareUrl,
    ChangeShareData,
    
    OpenPwd,
    ClosePwd,

    InviteAll,
    CancelInviteAll,

    RevertCreatRoom,
    DissolutionRoom,
    RevertInvite,
    GetPlayerInvite,
    RevertFriendList,

    OperationPlayer,
    AddPlayerInRoom,
    CrapOutPlayer,
    RevertStartGame,
    RoomDataUpdate,
    GetRoomList,
    JoinRoomNeedPwd,
    JoinWaitingRoom,
    JoinInTheGame,
    JoinRoomWithRoomId,
    ChangeRoomOwener,

    UserPhotoList,
    SelectGameMode,
    SeeMailInfo,
    Bind2144NumSuccess,

    RevertTeamInvite,
    GetPlayerTeamInvite,
    AddPlayerInTeamRoom,
    DissolveTeamRoomSuc,
    OutTeamRoomSuc,
    TeamRoomMatching,

    RankBattleMatching,
    RankJoinAward,
    RankCanpAward,

    PopDialog,
    PopHold,
    PopMask,
    PopMode,
    PopFloat,
    PopInput,
    SearchFriend,
    Property,
    CloseUI,
    AddPhoto,

    /// <summary>
    /// 战报排名
    /// </summary>
    Battle_Rank_Update,
    /// <summary>
    /// 角色死亡
    /// </summary>
    Battle_Killed,
    /// <summary>
    /// 击杀
    /// </summary>
    Battle_Kill,
    
    /// <summary>
    /// 更新观战列表
    /// </summary>
    Add_Onlooker,

    /// <summary>
    /// 复活成功
    /// </summary>
    Revive_Suc,

    /// <summary>
    /// 百度定位成功
    /// </summary>
    BaiduLocationFinished,

    /// <summary>
    /// 更新手机充值界面状态
    /// </summary>
    State_MobilePhoneBind,
    /// <summary>
    /// The modify flow has two state members and two response members, numbered 1 and 2, one of
    /// each per step.
    /// </summary>
    State_MobilePhoneModify1,
    State_MobilePhoneModify2,
    
    /// <summary>
    /// 手机弹窗信息的Response回调
    /// </summary>
    MobilePhoneBindHttpResponse,
    /// <summary>
    /// Login has a response member here but no matching state member above.
    /// </summary>
    MobilePhoneLoginHttpResponse,
    MobilePhoneModifyHttpResponse1,
    MobilePhoneModifyHttpResponse2,
    
    /// <summary>
    /// 已绑定手机号
    /// </summary>
    MobilPhoneHasBind,
    
    /// <summary>
    /// 服务器其他人的照片有更新，与rendererimg组件有关
    /// </summary>
    OtherPhotosUpdate,
 
 	/// <summary>
 	/// 人物头像更新
 	/// </summary>
 	PlayerChangeHeadImg,
    
    /// <summary>
    /// 刷新相册
    /// </summary>
    RefreshPhotos,

    /// <summary>
    /// sdk分享图片
    /// </summary>
    ShareContent,

    /// <summary>
    /// 私人频道更新
    /// </summary>
    ChatRoomUpdate,

    AddPrivatePlayer,
    EnterChat,//进入聊天大厅

    /// <summary>
    /// Draw closes the list, so it holds the highest value.
    /// </summary>
    Draw,
}
