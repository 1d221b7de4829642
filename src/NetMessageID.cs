/*
 * Holds the string ids that fill an ApcData envelope's functionName. INetwork.Send writes a CS id
 * there, and ParseBytes matches received names against SC ids; the heartbeat is sent and the error
 * code is compared on receipt. These same ids are what the dispatcher uses to decide whether a
 * send blocks and which reply ends it. The constants are const, so each value is copied into every
 * use at compile time. A reply id is paired with its request only by the constant name, and its
 * value cannot be derived from the request value.
 */
using UnityEngine;

public class NetMessageID
{

    //----------------cs
    public const string NET_CS_HEART_BEATE = "heartbeat";
    //---sc
    public const string NET_SC_HEART_BEATE = "cbHeartbeat";

    /// <summary>
    /// No SC constant in this class pairs with this request id.
    /// </summary>
    public const string NET_CS_CHEAT_REPORT = "cheatReport";

    //------------------------------------
    //---sc
    public const string NET_SC_ERROR_CODE = "cbError";
    /// <summary>
    /// These four received ids have no CS counterpart in this class.
    /// </summary>
    public const string NET_SC_PLAYER_INVALID = "cbPlayerInvalid";
    public const string NET_SC_LOGIN_KICK = "cbLoginKick";
    public const string NET_SC_GAME_KICK = "cbGameKick";
    public const string NET_SC_CHAT_KICK = "cbChatKick";

    //---------------登陆服务器
    public const string NET_CS_LOGIN_SERVER = "pspLogin";
    //---sc
    public const string NET_SC_LOGIN_SERVER = "cbGameIpPort";
    /// <summary>
    /// This and the next two are SC ids listed with the login request next to cbGameIpPort, so a
    /// reply to pspLogin can come under any of these names.
    /// </summary>
    public const string NET_SC_LOGIN_FAILED = "cbPspLoginFailed";
    public const string NET_SC_QUEUE = "cbQueue";
    public const string NET_SC_QUICK_REG = "cbQuickReg";

    //------------------登录之后的相关内容
    public const string NET_CS_GET_CHARINFO = "getCharInfo";
    //sc
    public const string NET_SC_GET_CHARINFO = "cbEnterGame";

    //-------------------手机号绑定
    public const string NET_CS_BINDMOBILE = "smsRegister";
    /// <summary>
    /// Follows the cb-plus-request pattern: the reply to smsRegister is cbSmsRegister.
    /// </summary>
    public const string NET_SC_BINDMOBILE = "cbSmsRegister";

    //----------------------手机号登录
    public const string NET_CS_LOGINMOBILEPHONE = "mobileLogin";
    /// <summary>
    /// The reply id is cb followed by the request value, capitalised.
    /// </summary>
    public const string NET_SC_LOGINMOBILEPHONE = "cbMobileLogin";

    //----------------------手机号重新登录
    public const string NET_CS_LOGINMOBILEPHONE2 = "loginMobileLogin";
    /// <summary>
    /// Pairs with loginMobileLogin in the same cb-prefixed way.
    /// </summary>
    public const string NET_SC_LOGINMOBILEPHONE2 = "cbLoginMobileLogin";

    //---------------------仅账号登录
    public const string NET_CS_LOGIN2144ACCOUNT = "loginAccLoginVerify";
    /// <summary>
    /// Reply to loginAccLoginVerify, named by the same cb pattern.
    /// </summary>
    public const string NET_SC_LOGIN2144ACCOUNT = "cbLoginAccLoginVerify";

    //---------------------仅注册
    public const string NET_CS_REGISTER2144ACCOUNT = "loginFormalAcc";
    /// <summary>
    /// Reply to loginFormalAcc, named by the same cb pattern.
    /// </summary>
    public const string NET_SC_REGISTER2144ACCOUNT = "cbLoginFormalAcc";

    //---------------------改绑手机号和手机号获取两次验证码后
    public const string NET_CS_CHANGEMOBILEPHONE = "modifyPhone";
    /// <summary>
    /// This and the next id are two distinct replies that share the single request id modifyPhone.
    /// </summary>
    public const string NET_SC_CHANGEMOBILEPHONE_FIRST = "cbPhoneOne";
    /// <summary>
    /// The second of the two modifyPhone replies.
    /// </summary>
    public const string NET_SC_CHANGEMOBILEPHONE_SECOND = "cbPhoneTwo";

    //------------------仅前两个存一次记住密码
    //注册账号
    public const string NET_CS_LOGINUSEACCOUNT = "accRegister";
    /// <summary>
    /// Reply to accRegister.
    /// </summary>
    public const string NET_SC_LOGINUSEACCOUNT = "cbAccRegister";

    //账号登陆验证
    public const string NET_CS_VERITYACCOUNTLOGIN = "accLoginVerify";
    /// <summary>
    /// Reply to accLoginVerify.
    /// </summary>
    public const string NET_SC_VERITYACCOUNTLOGIN = "cbAccLoginVerify";

    //账号正式登录
    public const string NET_CS_FORMALLOGINUSEACCOUNT = "formalRegisterAcc";
    /// <summary>
    /// Reply to formalRegisterAcc.
    /// </summary>
    public const string NET_SC_FORMALLOGINUSEACCOUNT = "cbFormalRegisterAcc";

    //----------------------------------------------------------------------------
    //---------------------Battle-------------------------------------------------
    //---------------------------------------------------------------------------
    //---sc
    public const string NET_SC_KICK = "cbBKick";

    //进入准备
    public const string NET_CS_ENTER_BATTLE = "enterBattle";

    //进入准备 服务器响应
    public const string NET_SC_ENTER_BATTLE = "cbEnterBattle";

    //开始战斗
    public const string NET_CS_START_BATTLE = "startBattle";

    //开始战斗 服务器响应
    public const string NET_SC_START_BATTLE = "s";

    /// <summary>
    /// The reply to this request is the single letter o, unlike the cb-prefixed replies elsewhere.
    /// </summary>
    public const string NET_CS_LOOK_BATTLE = "onlookersBattle";
    /// <summary>
    /// DispatchMessage receives only the id and the bytes. Short ids such as s, o, a, h, p, v, d,
    /// r, k, c, l and e must therefore each stay distinct, or two messages become
    /// indistinguishable.
    /// </summary>
    public const string NET_SC_LOOK_BATTLE = "o";

    //其他玩家进入观察
    public const string NET_SC_ADD_ONLOOKER = "a";

    //请求退出
    public const string NET_CS_EXIT_BATTLE = "exitBattle";
    //退出返回
    public const string NET_SC_EXIT_BATTLE = "cbExitBattle";
    //战斗中的心跳
    public const string NET_CS_BATTLE_HEART = "heart";
    //战斗中的心跳的反馈
    public const string NET_SC_BATTLE_HEART = "h";

    //战斗时进入udp
    public const string NET_SC_UDP_PORT = "cbUdpPort";

    //发出移动操作
    public const string NET_CS_MOVE_TO = "moveTo";

    //发送加速
    public const string NET_CS_SPEED_UP = "moveAccel";

    //同步移动
    public const string NET_SC_SYN_POS = "p";
    //同步视野
    public const string NET_SC_SYN_VIEW = "v";
    //角色死亡
    public const string NET_SC_DEAD = "d";
    //当前排名
    public const string NET_SC_BATTLE_RANK = "r";
    //击杀
    public const string NET_SC_BATTLE_KILL = "k";
    //被击杀
    public const string NET_SC_BATTLE_KILLED = "c";
    //角色复活（护盾失效重生）
    public const string NET_CS_REVIVE = "reviveSnake";
    //角色复活 服务器响应
    public const string NET_SC_REVIVE = "l";
    //进入战斗后的自己蛇的数据
    public const string NET_CS_SNAKEDATA = "snakeInfo";
    //进入战斗后的自己蛇的数据 服务器响应
    public const string NET_SC_SNAKEDATA = "cbSnakeInfo";
    //结束战斗
    public const string NET_SC_BATTLE_OVER = "e";

    //--------------------------------------------------------------------------
    //---------------------商店---------------------------------------------
    //-------------------------------------------------------------------------
    //商店列表
    public const string NET_CS_STORE_TAB = "requestStoreList";
    /// <summary>
    /// Reply to requestStoreList.
    /// </summary>
    public const string NET_SC_STORE_TAB = "cbStoreList";

    //商店购买
    public const string NET_CS_STORE_BUY = "requestStoreBuy";
    /// <summary>
    /// The store purchase reply is cbUpStore, which is not cb plus requestStoreBuy.
    /// </summary>
    public const string NET_SC_STORE_BUY = "cbUpStore";

    //装配换装
    public const string NET_CS_DRESS_UP = "equipmentSkin";
    /// <summary>
    /// The reply to equipmentSkin is cbSkinWear, which does not follow the request value.
    /// </summary>
    public const string NET_SC_DRESS_UP = "cbSkinWear";

    //卸载换装
    public const string NET_CS_LOADEQUIP = "unloadSkin";
    /// <summary>
    /// The reply to unloadSkin is cbSkinUnload.
    /// </summary>
    public const string NET_SC_LOADEQUIP = "cbSkinUnload";
    //---------------------排行榜---------------------------------------------
    //排行榜请求
    public const string NET_CS_RANK_GET = "getRank";
    /// <summary>
    /// Reply to getRank.
    /// </summary>
    public const string NET_SC_RANK_GET = "cbRank";
    //---------------------个信息更改---------------------------------------------
    //个信息 签名
    public const string NET_CS_SIGNATURE_CHANGE = "modifySignature";
    /// <summary>
    /// The reply to modifySignature is the shorter cbModify.
    /// </summary>
    public const string NET_SC_SIGNATURE_CHANGE = "cbModify";


    //------------------------随机点背包使用相关----------------------------
    //物品获得之后
    public const string NET_SC_ITEMUPDATA = "cbItemUp";
    //物品请求点击使用   
    public const string NET_CS_USEITEM_USE = "useItem";
    //点击游戏背包进行使用服务器返回
    public const string NET_SC_USEITEM_USE = "cbUseItemUp";
    /// <summary>
    /// cbEndBattleUp sits in the item section but has no request id here.
    /// </summary>
    public const string NET_SC_UPDATA_GAMECHAR = "cbEndBattleUp";

    //-------------------新增照片墙需求的时候添加的协议------------------------------

    public const string NET_SC_UPDATE_PHOTO = "cbUpdatePhoto";

    //用户头像图片切换
    public const string NET_CS_TOGGLEHEADIMG = "toggleUserHead";
    //服务器
    public const string NET_SC_TOGGLEHEADIMG = "cbToggleHead";

    //照片墙列表
    public const string NET_CS_GET_USERPHOTOLIST = "getUserPhotoList";
    //服务器
    public const string NET_SC_GET_USERPHOTOLIST = "cbUserPhotoList";

    //照片墙点赞
    public const string NET_CS_LIKEPHOTO = "likesUserPhoto";
    //服务器
    public const string NET_SC_LIKEPHOTO = "cbLikesPhoto";

    //照片墙取消点赞
    public const string NET_CS_CANCELLIKEPHOTO = "cancelLikesPhoto";
    //服务器
    public const string NET_SC_CANCELLIKEPHOTO = "cbCancelLikes";

    //照片墙被浏览量添加1
    public const string NET_CS_BROWSEPHOTO = "browseUserPhoto";
    /// <summary>
    /// Reply to browseUserPhoto.
    /// </summary>
    public const string NET_SC_BROWSEPHOTO = "cbBrowsePhoto";

    //---------------------------------------------------------------------------------
    //-------------------------------玩家社交系统相关---------------------------------
    //---------------------------------------------------------------------------------
    /*--关注、粉丝、仇敌----------。。。。只接受服务器信息
      关注列表
      NET_CS_FRIEND_CONCERN
      NET_SC_FRIEND_INFORMATION
     
      粉丝列表
      NET_CS_FRIEND_FANS
      NET_SC_FRIEND_INFORMATION
     
      仇敌列表
      NET_CS_FRIEND_ENEMY
      NET_SC_FRIEND_INFORMATION
     
      黑名单列表
      NET_CS_FRIEND_BLACKLIST
      NET_SC_FRIEND_INFORMATION
     
       查询用户
      NET_CS_USER_SEARCH
      NET_SC_FRIEND_INFORMATION
     */

    //关注列表 lsit<UserFriend>
    public const string NET_CS_FRIEND_CONCERN = "VisitConcern";
    /// <summary>
    /// These request ids begin with a capital V, unlike the other values. Since names are compared
    /// as whole strings, the case must stay as written.
    /// </summary>
    public const string NET_CS_FRIEND_FANS = "VisitFans";
    /// <summary>
    /// Another capitalised Visit request.
    /// </summary>
    public const string NET_CS_FRIEND_ENEMY = "VisitEnemy";
    /// <summary>
    /// Another capitalised Visit request.
    /// </summary>
    public const string NET_CS_FRIEND_BLACKLIST = "VisitBlacklist";

    //关注粉丝黑关列表返回（初始化）================2
    public const string NET_SC_FRIEND_INFORMATION = "cbSociety";


    //查找玩家
    public const string NET_CS_USER_SEARCH = "findFriends";
    /// <summary>
    /// Reply to findFriends.
    /// </summary>
    public const string NET_SC_USER_SEARCH = "cbFindFriends";

    //加关注
    public const string NET_CS_USER_ADDATTENTION = "addConcern";

    //信息
    public const string NET_CS_USER_INFOR = "getUserInfo";
    /// <summary>
    /// Reply to getUserInfo.
    /// </summary>
    public const string NET_SC_USER_INFOR = "cbUserInfo";

    //取消关注
    public const string NET_CS_USER_CANCELATTENTION = "cancelConcern";

    //加黑
    public const string NET_CS_USER_ADDBLACK = "addBlack";
    //黑名单中去掉
    public const string NET_CS_USER_CANCELBLACK = "cancelBlack";



    //关注或者加入黑名单
    public const string NET_SC_USER_ATTENTIONADDBLACK = "cbConcernBlack";

    //修改名字
    public const string NET_CS_MODIFY_NAME = "modifyNick";
    /// <summary>
    /// Reply to modifyNick.
    /// </summary>
    public const string NET_SC_MODIFY_NAME = "cbModifyNick";

    //修改年龄
    public const string NET_CS_MODIFY_AGE = "modifyAge";
    /// <summary>
    /// Reply to modifyAge.
    /// </summary>
    public const string NET_SC_MODIFY_AGE = "cbModifyAge";

    //修改性别
    public const string NET_CS_MODIFY_SEX = "modifySex";
    /// <summary>
    /// Reply to modifySex.
    /// </summary>
    public const string NET_SC_MODIFY_SEX = "cbModifySex";



    //全服赠送================================2
    //发送赠送
    public const string NET_CS_GIVE_UPDATEGIVE = "updateGiveList";
    //接收通知
    public const string NET_SC_GIVE_UPDATEGIVE = "cbUpdateGive";
    //请求赠送列表
    public const string NET_CS_GIVE_GIVELIST = "getGiveList";
    //收到赠送列表
    public const string NET_SC_GIVE_GIVELIST = "cbGiveList";


    //修改排名地区公开或不公开
    public const string NET_CS_SHOWAREA_CHANGE = "modifyRegionDisplay";
    /// <summary>
    /// The reply to modifyRegionDisplay is cbRegionDisplay, which drops the modify prefix.
    /// </summary>
    public const string NET_SC_SHOWAREA_CHANGE = "cbRegionDisplay";


    //添加角色游戏币
    public const string NET_SC_UPDATE_GOLD = "cbGameGold";
    //添加角色碎片
    public const string NET_SC_UPDATE_MONEY = "cbGameMoney";

    //地理位置
    public const string NET_CS_LOCATION = "positionCoordinate";
    //========================================================
    //========================================================
    //邮件相关协议
    //请求邮件列表
    public const string NET_CS_REQ_MAILSLIST = "getMail";
    //接收邮件列表
    public const string NET_SC_REQ_MAILSLIST = "cbMail";

    //请求邮件具体信息
    public const string NET_CS_REQ_MAILINFO = "mailSpecificInfo";

    //活动更新
    public const string NET_SC_MAIL_GENERAL = "cbMailUp";

    //删除活动
    public const string NET_CS_DEL_MAIL = "deleteMail";

    //领取邮件物品
    public const string NET_CS_GET_MAILITEM = "receiveMailAward";

    //一般邮件（无具体信息）领取返回
    public const string NET_SC_STANDARDPRIZEBACK = "cbAward";

    //邮件具体信息读取返回
    public const string NET_SC_REQ_MAILINFO = "cbReadMail";
    //=========================================================


    //活动请求
    // 请求活动列表
    public const string NET_CS_ACTIVITY_REQUEST = "getActivity";

    // 活动详细和活动列表返回
    public const string NET_SC_ACTIVITY_REQUEST = "cbActivity";
    //=======================================签到
    /*
    获取当日签到的明细
     */
    public const string NET_CS_SIGN_REQLIST = "getGameSign";
    /*
    点击签到
     */
    public const string NET_CS_SIGNIN = "signIn";
    /*
    点击补签
     */
    public const string NET_CS_SIGNIN_FILL = "fillSignIn";
    /*
    点击箱子
     */
    public const string NET_CS_SIGNBOX = "getSignBox";
    /*
    签到信息返回
     */
    public const string NET_SC_RETURNSIGN = "cbGameSign";
    /*
    每日签到奖励
     */
    public const string NET_SC_RETURNSIGNSUCCESS = "cbSignIn";
    /*
    每日补签奖励
     */
    public const string NET_SC_REPAIRSIGN = "cbFillSignIn";
    /*
    宝箱奖励
     */
    public const string NET_SC_RETURNSIGNBOX = "cbSignBox";

    //============================================聊天
    // 发送聊天
    public const string NET_CS_CHAT = "chat";
    //广播发送聊天
    public const string NET_SC_CHAT = "cbChat";
    //返回聊天Socket信息
    public const string NET_SC_CHAT_SERVER = "cbChatIpPort";
    // 登陆聊天服务器
    public const string NET_CS_CHAT_INTOSERVER = "intoChatServer";
    // 获取聊天房间
    public const string NET_CS_CHAT_ROOM = "chatRoomList";
    /// <summary>
    /// Reply to chatRoomList.
    /// </summary>
    public const string NET_SC_CHAT_ROOM = "cbChatRoomList";
    // 切换聊天房间
    public const string NET_CS_CHAT_SWITCHROOM = "switchChatRoom";
    /// <summary>
    /// Reply to switchChatRoom.
    /// </summary>
    public const string NET_SC_CHAT_SWITCHROOM = "cbSwitchChatRoom";

    //==========================================分享
    //分享请求连接
    public const string NET_CS_SHAREDATA = "getShareUrl";
    //分享完成后奖励
    public const string NET_SC_SHAREDATA = "cbShare";
    //分享链接返回
    public const string NET_SC_SHAREURL = "cbShareUrl";

    //=============================================邀请好友==================
    //=================================战斗模式组队
    //打开房间
    public const string NET_CS_OPENROOM = "openBattleRoom";
    //附近的人
    public const string NET_CS_GETBATTLE = "getBattleChar";
    /// <summary>
    /// NET_CS_NEARBY below holds the same string, getGeoChar, so either constant sends the same
    /// request id.
    /// </summary>
    public const string NET_CS_GETNEARBLY = "getGeoChar";
    /// <summary>
    /// cbOpenBattleRoom matches openBattleRoom from NET_CS_OPENROOM, not the two getter ids listed
    /// just above it.
    /// </summary>
    public const string NET_SC_OPENROOM = "cbOpenBattleRoom";
    //获取附近的人信息
    public const string NET_SC_GETPLAYER = "cbBattleChar";
    //邀请玩家
    public const string NET_CS_INVITE = "invitePlayers";
    /// <summary>
    /// This constant's name starts with NEC_SC_, so a search for NET_SC_ does not find it. Its
    /// value matches invitePlayers.
    /// </summary>
    public const string NEC_SC_INVITE = "cbInvitePlayers";
    //解散房间
    public const string NET_CS_DISSOLUTION = "dissolveBattleRoom";
    /// <summary>
    /// The reply to dissolveBattleRoom is cbDissolveRoom.
    /// </summary>
    public const string NET_SC_DISSOLUTION = "cbDissolveRoom";
    //接收邀请
    public const string NET_CS_ACCEPTINVITE = "acceptInvite";
    /// <summary>
    /// cbInviteInfo is listed with acceptInvite, but its constant name does not pair with that
    /// request.
    /// </summary>
    public const string NET_SC_INVITEINFO = "cbInviteInfo";
    //从房间移除
    public const string NET_CS_REMOVEROOM = "roomRemovePlayer";
    /// <summary>
    /// Named as the reply to NET_CS_ACCEPTINVITE, though its value is cbEnterRoom and it is placed
    /// under roomRemovePlayer.
    /// </summary>
    public const string NET_SC_ACCEPTINVITE = "cbEnterRoom";

    //退出房间
    public const string NET_CS_OPERATION = "outRoom";
    /// <summary>
    /// Reply to outRoom.
    /// </summary>
    public const string NET_SC_OPERATION = "cbOutRoom";

    //刷新附近的人
    public const string NET_CS_NEARBY = "getGeoChar";

    //确定开始游戏
    public const string NET_CS_STARTGAME = "startRoomBattle";
    /// <summary>
    /// The reply to startRoomBattle is cbOpenRoomSucc.
    /// </summary>
    public const string NET_SC_STARTGAME = "cbOpenRoomSucc";

    //获取房间列表
    public const string NET_CS_GETROOMLIST = "battleRoomList";
    /// <summary>
    /// Reply to battleRoomList.
    /// </summary>
    public const string NET_SC_GETROOMLIST = "cbBattleRoomList";

    //修改房间日志
    public const string NET_CS_CHANGEROOMDATA = "modifyRoomInfo";
    /// <summary>
    /// Reply to modifyRoomInfo.
    /// </summary>
    public const string NET_SC_CHANGEROOMDATA = "cbModifyRoomInfo";
    //获取房间信息
    public const string NET_CS_CHECKROOMDATA = "getRoomInfo";

    //交换
    public const string NET_CS_CHANGEROOMOWENER = "transformRoomOwner";
    /// <summary>
    /// The reply to transformRoomOwner is cbRoomOwner.
    /// </summary>
    public const string NET_SC_CHANGEROOMOWENER = "cbRoomOwner";

    //加到房间
    public const string NET_CS_JOINROOM = "joinBattleRoom";
    /// <summary>
    /// cbJoinRoom is named as a password-needed reply to joinBattleRoom.
    /// </summary>
    public const string NET_SC_JOINNEEDPWD = "cbJoinRoom";
    //房间验证密码
    public const string NET_CS_VERIFICATIONPWD = "verifyRoomPassword";
    /// <summary>
    /// The reply to verifyRoomPassword is cbVerifyRoom.
    /// </summary>
    public const string NET_SC_VERIFICATIONPWD = "cbVerifyRoom";
    /// <summary>
    /// This request has no reply constant here.
    /// </summary>
    public const string NET_CS_JOINGAMEROOM = "sureJoinBattleRoom";

    //=================================战斗模式在线组队
    //打开房间
    public const string NET_CS_TEAMROOM_OPEN = "openBattleTeam";
    /// <summary>
    /// Reply to openBattleTeam.
    /// </summary>
    public const string NET_SC_TEAMROOM_OPEN = "cbOpenBattleTeam";

    //邀请玩家
    public const string NET_CS_TEAMROOM_INVITE = "inviteTeamPlayers";
    /// <summary>
    /// Reply to inviteTeamPlayers.
    /// </summary>
    public const string NET_SC_TEAMROOM_INVITE = "cbInviteTeamPlayers";
    /// <summary>
    /// A second reply id tied to the team invite, separate from cbInviteTeamPlayers.
    /// </summary>
    public const string NET_SC_TEAMROOM_INVITE_RESULT = "cbInviteTeamInfo";

    //接收邀请
    public const string NET_CS_TEAMROOM_INVITE_RECV = "acceptTeamInvite";
    /// <summary>
    /// The reply to acceptTeamInvite is cbEnterTeam.
    /// </summary>
    public const string NET_SC_TEAMROOM_IN = "cbEnterTeam";

    //解散房间
    public const string NET_CS_TEAMROOM_DISSOLVE = "dissolveTeam";
    /// <summary>
    /// Reply to dissolveTeam.
    /// </summary>
    public const string NET_SC_TEAMROOM_DISSOLVE = "cbDissolveTeam";

    //队员对自己操作
    public const string NET_CS_TEAMROOM_KICK = "teamRemovePlayer";
    /// <summary>
    /// teamRemovePlayer above has no reply id of its own here. outTeam is answered by the next
    /// constant.
    /// </summary>
    public const string NET_CS_TEAMROOM_OUT = "outTeam";
    /// <summary>
    /// Reply to outTeam.
    /// </summary>
    public const string NET_SC_TEAMROOM_OUT = "cbOutTeam";

    //开始游戏 队长
    public const string NET_CS_TEAMROOM_START = "startTeamBattle";
    /// <summary>
    /// The reply to startTeamBattle is cbJoinTeamSucc. enterTeamBattle below has no reply constant.
    /// </summary>
    public const string NET_SC_TEAMROOM_START = "cbJoinTeamSucc";

    //开始游戏 队员
    public const string NET_CS_TEAMROOM_ENTER = "enterTeamBattle";

    //队长 取消匹配
    public const string NET_CS_QUIT_TEAMROOM_MATCH = "quitTeamMatch";
    /// <summary>
    /// Reply to quitTeamMatch.
    /// </summary>
    public const string NET_SC_QUIT_TEAMROOM_MATCH = "cbQuitTeamMatch";

    //=================================竞技场
    //获取玩家排位信息
    public const string NET_CS_RANKBATTLE_INFO = "getCharDanInfo";
    /// <summary>
    /// Reply to getCharDanInfo.
    /// </summary>
    public const string NET_SC_RANKBATTLE_INFO = "cbCharDanInfo";

    //排位赛开始游戏
    public const string NET_CS_RANKBATTLE_START = "startDanBattle";
    /// <summary>
    /// The reply to startDanBattle is cbJoinDanSucc.
    /// </summary>
    public const string NET_SC_RANKBATTLE_START = "cbJoinDanSucc";

    //竞技场进入战斗
    public const string NET_CS_RANKBATTLE_ENTER = "enterDanBattle";

    //取消匹配
    public const string NET_CS_QUIT_RANKBATTLE_MATCH = "quitDanMatch";
    /// <summary>
    /// Reply to quitDanMatch.
    /// </summary>
    public const string NET_SC_QUIT_RANKBATTLE_MATCH = "cbQuitDanMatch";

    //点击领取参与奖
    public const string NET_CS_RANKBATTLE_JOINAWARD = "receiveJoinAward";
    /// <summary>
    /// The reply to receiveJoinAward is cbJoinAward.
    /// </summary>
    public const string NET_SC_RANKBATTLE_JOINAWARD = "cbJoinAward";


    //点击领取段位冠军奖励
    public const string NET_CS_RANKBATTLE_CANPAWARD = "receiveChampionAward";
    /// <summary>
    /// The reply to receiveChampionAward is cbChampionAward.
    /// </summary>
    public const string NET_SC_RANKBATTLE_CANPAWARD = "cbChampionAward";

    //进单人房间
    public const string NET_CS_BATTLE_LOC = "enterSingleBattle";
    /// <summary>
    /// The reply to enterSingleBattle is cbSingleBattle.
    /// </summary>
    public const string NET_SC_BATTLE_LOC = "cbSingleBattle";
    /// <summary>
    /// This is a separate request from onlookersBattle, and its reply is the next constant.
    /// </summary>
    public const string NET_CS_WATCH_BATTLE = "watchBattle";
    /// <summary>
    /// Reply to watchBattle.
    /// </summary>
    public const string NET_SC_WATCH_BATTLE = "cbWatchBattle";

    //======================
    // 验证码活动
    //请求抽取跳转连接
    public const string NET_CS_GET_DRAW = "createAwardCode";

    //返回订单号
    public const string NET_SC_GET_DRAW = "cbAwardCode";

}
