/*
 * Connects the player's features (store, items, social, rooms, teams, ranked play, mail, sign-in,
 * chat, photos, account) to the server in both directions. OnLoad binds each server callback name
 * to a typed handler and pairs request names with the callback name their reply uses. Each handler
 * casts the untyped message to its expected payload, writes the result into GamePlayer's managers
 * or into static view fields, and then raises a LogicEventDispatcher event or opens a view. The
 * Req/Send methods wrap arguments in small payload objects and send them by name, mostly over
 * GameNet and partly over ChatNet. Some flows chain calls: a match-join reply carrying a room id
 * sends the matching enter request, and a key stored by one phone-change reply is sent back by a
 * later request.
 */
using UnityEngine;
using netData;
using System.Collections.Generic;

/// <summary>
/// Network logic for player-level features; the team and ranked handlers fetch the registered
/// instance through NetLogicManager.Instance.GetNetLogic&lt;PlayerNetLogic&gt;() to send follow-up
/// requests.
/// </summary>
public class PlayerNetLogic : BaseNetLogic
{
    /// <summary>
    /// Runs when the logic is loaded and does all registration. The first part binds callback names
    /// to handlers with the payload type each handler expects. The second part calls AddNetMsgMap
    /// to pair outgoing request names with the callback name that answers them. A handler only
    /// fires for a callback registered here, so a new reply type needs its own RegisterMsgHandler
    /// line with the matching payload type.
    /// </summary>
    protected override void OnLoad()
    {
        #region 商店
        // The store list reply arrives as StoreDatas; OnStoreUp needs both the object and its
        // storeData list to be non-null before it does anything.
        NetMessageDispatcher.Instance.RegisterMsgHandler<StoreDatas>("cbStoreList", OnStoreUp);
        // Purchase replies (requestStoreBuy maps here) carry add, update and delete item lists,
        // which OnItemListUpDateResp applies in that order.
        NetMessageDispatcher.Instance.RegisterMsgHandler<ItemsData>("cbUpStore", OnItemListUpDateResp);
        // Wearing a skin and a general item update share one handler, so both replies go through
        // the same delete, equip, update sequence in OnItemDressResp.
        NetMessageDispatcher.Instance.RegisterMsgHandler<SkinsData>("cbSkinWear", OnItemDressResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<SkinsData>("cbItemUp", OnItemDressResp);
        #endregion

        #region 修改昵称
        // The nickname reply packs a status in key and either the new name or a wait-time value in
        // value; OnChangeName tells them apart.
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleStringData>("cbModifyNick", OnChangeName);
        #endregion

        #region 修改年龄
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbModifyAge", OnChangeAge);
        #endregion

        #region 修改性别
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbModifySex", OnChangeSex);
        #endregion

        #region 修改是否显示当前地区
        NetMessageDispatcher.Instance.RegisterMsgHandler<BoolData>("cbRegionDisplay", OnChangeShowArea);
        #endregion

        #region 邮件相关
        // The mail list reply and the delete/claim reply share the MailsData type but go to
        // different handlers: the list replaces data, the operation reply refreshes it.
        NetMessageDispatcher.Instance.RegisterMsgHandler<MailsData>("cbMail", OnGetMailsList);
        NetMessageDispatcher.Instance.RegisterMsgHandler<MailsData>("cbMailUp", OnOperationMail);
        NetMessageDispatcher.Instance.RegisterMsgHandler<MailData>("cbReadMail", OnGetMailInfo);
        #endregion

        #region 卸下装备
        // Unloading a skin replies with SkinsData as well, but OnLoadEquip only applies its
        // updateList and ignores any delete or equip lists.
        NetMessageDispatcher.Instance.RegisterMsgHandler<SkinsData>("cbSkinUnload", OnLoadEquip);
        #endregion

        #region 签到
        // Sign-in data: the list reply goes to the activity manager, while the three DoubleIntData
        // replies each carry a month in key and a day in value that the handlers append to the
        // stored sign lists.
        NetMessageDispatcher.Instance.RegisterMsgHandler<SignsData>("cbGameSign", OnGetSignList);
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleIntData>("cbSignIn", OnSignSuccess);
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleIntData>("cbFillSignIn", OnSignResign);
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleIntData>("cbSignBox", OnGetSignBox);
        #endregion

        #region 分享
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbShareUrl", OnGetShareUrl);
        // Share reply is a DoubleIntData passed whole to GamePlayer.OnChangeShareGet.
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleIntData>("cbShare", OnGetShareData);
        #endregion

        #region 创建房间
        // Opening a battle room and opening a team both reply with IntoGameBattleRoome (see
        // cbOpenBattleTeam below), but they go to different handlers.
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntoGameBattleRoome>("cbOpenBattleRoom", OnGetCreatRoom);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbDissolveRoom", OnDissolution);
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbInvitePlayers", OnGetInvite);
        NetMessageDispatcher.Instance.RegisterMsgHandler<InviteInfo>("cbInviteInfo", OnGetOtherInvite);
        NetMessageDispatcher.Instance.RegisterMsgHandler<BattleInviteChars>("cbBattleChar", OnGetFriendList);
        // One callback answers both removal by the owner and leaving on one's own;
        // OnOperationPlayer separates the two by comparing the removed uid with the local
        // player's.
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbOutRoom", OnOperationPlayer);
        NetMessageDispatcher.Instance.RegisterMsgHandler<BattleInviteChar>("cbEnterRoom", OnUpdatePlayerList);
        // The room-start success reply carries a ServerIpData, but OnStartGame ignores the payload
        // and only sends the battle enter request.
        NetMessageDispatcher.Instance.RegisterMsgHandler<ServerIpData>("cbOpenRoomSucc", OnStartGame);
        NetMessageDispatcher.Instance.RegisterMsgHandler<BattleRoomsData>("cbBattleRoomList", OnGetRoomList);
        NetMessageDispatcher.Instance.RegisterMsgHandler<RoomInfo>("cbModifyRoomInfo",OnChangeRoomData);
        // The join and password-check replies are plain strings that the handlers match against
        // fixed words to pick an event.
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbJoinRoom",OnGetJoinRoom);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbVerifyRoom",OnGetVerificationPwd);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbRoomOwner",OnChangeRoomOwener);
        #endregion

        #region 奖励相关
        // Award reply drives both a prize popup and a Standard_PrizeBack event.
        NetMessageDispatcher.Instance.RegisterMsgHandler<AwardListData>("cbAward", OnGetAward);
        #endregion

        #region 社交
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbModify", OnReceiveSignture);
        NetMessageDispatcher.Instance.RegisterMsgHandler<UsersData>("cbSociety", OnReceiveFriend);
        NetMessageDispatcher.Instance.RegisterMsgHandler<UserData>("cbFindFriends", OnReceiveSearch);
        NetMessageDispatcher.Instance.RegisterMsgHandler<SocialOperate>("cbConcernBlack", OnReceiveAttentionAndBlack);
        NetMessageDispatcher.Instance.RegisterMsgHandler<CharBaseData>("cbUserInfo", OnReceiveUserInformation);
        // Item-use replies reuse the item list update path and then fire the UseItem event.
        NetMessageDispatcher.Instance.RegisterMsgHandler<ItemsData>("cbUseItemUp", OnReceiveUseItem);
        #endregion

        #region 排行榜
        // Rankings come back as one RanksData whose rankList replaces the rank manager's data.
        NetMessageDispatcher.Instance.RegisterMsgHandler<RanksData>("cbRank", OnReceiveRank);
        #endregion

        #region 赠送相关
        NetMessageDispatcher.Instance.RegisterMsgHandler<GiveData>("cbUpdateGive", OnReceiveUpdataGive);
        NetMessageDispatcher.Instance.RegisterMsgHandler<GiveUsersData>("cbGiveList", OnReceiveGiveList);
        // Gold arrives as an int and money as a long, so the two currency replies use different
        // payload types.
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbGameGold", OnReceiveUpdataGold);
        NetMessageDispatcher.Instance.RegisterMsgHandler<LongData>("cbGameMoney", OnReceiveUpdataMoney);
        #endregion

        #region 活动相关
        // Activity reply both initialises the activity manager and opens ActivityView.
        NetMessageDispatcher.Instance.RegisterMsgHandler<ActivitysData>("cbActivity", OnReceiveActivity);
        #endregion

        #region 账户相关
        // Account flow: SMS binding replies with BindMobileData, and the two phone-change steps
        // reply with a string key and then a token/number pair.
        NetMessageDispatcher.Instance.RegisterMsgHandler<BindMobileData>("cbSmsRegister", OnReceiveBindMobile);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbPhoneOne", OnReceiveChangeMobileFirst);
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleStringData>("cbPhoneTwo", OnReceiveChangeMobileSecond);
        #endregion

        #region 游戏更新角色数据
        // End-of-battle character update, handled by passing the whole UpCharData to
        // GamePlayer.UpdateGameChar.
        NetMessageDispatcher.Instance.RegisterMsgHandler<UpCharData>("cbEndBattleUp", OnReceiveUpdataGameChar);
        #endregion

        #region 聊天相关
        NetMessageDispatcher.Instance.RegisterMsgHandler<ChatData>("cbChat", OnReceiveChat);
        NetMessageDispatcher.Instance.RegisterMsgHandler<ChatRoomsData>("cbChatRoomList", OnReceiveChatRoomList);
        // The chat room switch reply is an IntData whose value the handler never reads.
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbSwitchChatRoom", OnReceiveSwitchChatRoom);
        #endregion

        // Reply to enterSingleBattle; OnReceiveBattleLoc builds the whole local battle setup from
        // it.
        NetMessageDispatcher.Instance.RegisterMsgHandler<SingleCharsData>("cbSingleBattle", OnReceiveBattleLoc);

        // Photo callbacks: the list reply is split by whose uid it carries, and the like, unlike
        // and browse replies are passed whole to the photos manager.
        NetMessageDispatcher.Instance.RegisterMsgHandler<UserPhotosData>("cbUserPhotoList", OnReceiveUserPhotoList);
        NetMessageDispatcher.Instance.RegisterMsgHandler<PhotosData>("cbUpdatePhoto", OnGetUpdatePhoto);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbToggleHead", OnReceiveToggleHeadImg);
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleStringData>("cbLikesPhoto", OnReceiveLikesPhoto);
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleStringData>("cbCancelLikes", OnReceiveCencelLikesPhoto);
        NetMessageDispatcher.Instance.RegisterMsgHandler<DoubleStringData>("cbBrowsePhoto", OnReceiveBrowsPhoto);
        // Draw reply carries a string that GamePlayer.UpdateDraw receives before the Draw event
        // fires.
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbAwardCode", OnReceiveDraw);

        #region 组队
        // Team callbacks mirror the battle room ones but update static TeamBattleView fields and
        // raise team-specific events.
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntoGameBattleRoome>("cbOpenBattleTeam", OnTeamRoomCreateResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbInviteTeamPlayers", OnTeamInviteResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<InviteInfo>("cbInviteTeamInfo", OnTeamInviteInfoResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<BattleInviteChar>("cbEnterTeam", OnTeamInResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbDissolveTeam", OnTeamRoomDissolveResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbOutTeam", OnTeamLeaveResp);
        // Team match result is a LongData; 0 means still matching and any other value is a room id
        // that is sent straight back as enterTeamBattle.
        NetMessageDispatcher.Instance.RegisterMsgHandler<LongData>("cbJoinTeamSucc", OnTeamJionSucResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbQuitTeamMatch", OnTeamMatchQuitResp);
        #endregion

        #region 段位
        NetMessageDispatcher.Instance.RegisterMsgHandler<CharDanData>("cbCharDanInfo", OnRankInfoResp);
        // Ranked match result follows the same 0-or-room-id rule as the team one and sends
        // enterDanBattle for a non-zero id.
        NetMessageDispatcher.Instance.RegisterMsgHandler<LongData>("cbJoinDanSucc", OnRankBattleJoinResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbQuitDanMatch", OnRankBattleMatchQuitResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbJoinAward", OnRankBattleJoinAwardResp);
        NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbChampionAward", OnRankBattleCanpAwardResp);
        #endregion

        // From here each line pairs a request name with the callback name of its reply; several
        // requests may share one callback.
        NetMessageDispatcher.Instance.AddNetMsgMap("enterSingleBattle", "cbSingleBattle");
        NetMessageDispatcher.Instance.AddNetMsgMap("requestStoreList", "cbStoreList");
        NetMessageDispatcher.Instance.AddNetMsgMap("requestStoreBuy", "cbUpStore");
        NetMessageDispatcher.Instance.AddNetMsgMap("getRank", "cbRank");
        NetMessageDispatcher.Instance.AddNetMsgMap("equipmentSkin", "cbSkinWear");
        NetMessageDispatcher.Instance.AddNetMsgMap("modifySignature", "cbModify");
        // Four visit requests share cbSociety, so their replies all reach OnReceiveFriend, which
        // replaces the friend manager's data each time.
        NetMessageDispatcher.Instance.AddNetMsgMap("VisitConcern", "cbSociety");
        NetMessageDispatcher.Instance.AddNetMsgMap("VisitFans", "cbSociety");
        NetMessageDispatcher.Instance.AddNetMsgMap("VisitEnemy", "cbSociety");
        NetMessageDispatcher.Instance.AddNetMsgMap("VisitBlacklist", "cbSociety");
        NetMessageDispatcher.Instance.AddNetMsgMap("findFriends", "cbFindFriends");
        // Follow, unfollow, block and unblock all reply through cbConcernBlack, and the handler
        // forwards the SocialOperate payload without looking at which action it answers.
        NetMessageDispatcher.Instance.AddNetMsgMap("addConcern", "cbConcernBlack");
        NetMessageDispatcher.Instance.AddNetMsgMap("cancelConcern", "cbConcernBlack");
        NetMessageDispatcher.Instance.AddNetMsgMap("getUserInfo", "cbUserInfo");
        NetMessageDispatcher.Instance.AddNetMsgMap("useItem", "cbUseItemUp");
        NetMessageDispatcher.Instance.AddNetMsgMap("addBlack", "cbConcernBlack");
        NetMessageDispatcher.Instance.AddNetMsgMap("cancelBlack", "cbConcernBlack");
        NetMessageDispatcher.Instance.AddNetMsgMap("modifyNick", "cbModifyNick");
        NetMessageDispatcher.Instance.AddNetMsgMap("modifyAge", "cbModifyAge");
        NetMessageDispatcher.Instance.AddNetMsgMap("modifySex", "cbModifySex");
        NetMessageDispatcher.Instance.AddNetMsgMap("updateGiveList", "cbUpdateGive");
        NetMessageDispatcher.Instance.AddNetMsgMap("modifyRegionDisplay", "cbRegionDisplay");
        NetMessageDispatcher.Instance.AddNetMsgMap("getGiveList", "cbGiveList");
        NetMessageDispatcher.Instance.AddNetMsgMap("getMail", "cbMail");
        NetMessageDispatcher.Instance.AddNetMsgMap("mailSpecificInfo", "cbReadMail");
        // Deleting mail and claiming mail awards share cbMailUp, so both replies refresh the mail
        // list the same way.
        NetMessageDispatcher.Instance.AddNetMsgMap("deleteMail", "cbMailUp");
        NetMessageDispatcher.Instance.AddNetMsgMap("receiveMailAward", "cbMailUp");
        NetMessageDispatcher.Instance.AddNetMsgMap("getActivity", "cbActivity");
        NetMessageDispatcher.Instance.AddNetMsgMap("smsRegister", "cbSmsRegister");
        NetMessageDispatcher.Instance.AddNetMsgMap("unloadSkin", "cbSkinUnload");
        NetMessageDispatcher.Instance.AddNetMsgMap("getGameSign", "cbGameSign");
        NetMessageDispatcher.Instance.AddNetMsgMap("signIn", "cbSignIn");
        NetMessageDispatcher.Instance.AddNetMsgMap("fillSignIn", "cbFillSignIn");
        NetMessageDispatcher.Instance.AddNetMsgMap("getSignBox", "cbSignBox");
        NetMessageDispatcher.Instance.AddNetMsgMap("chat", "cbChat");
        NetMessageDispatcher.Instance.AddNetMsgMap("chatRoomList", "cbChatRoomList");
        NetMessageDispatcher.Instance.AddNetMsgMap("switchChatRoom", "cbSwitchChatRoom");
        NetMessageDispatcher.Instance.AddNetMsgMap("getShareUrl", "cbShareUrl");
        NetMessageDispatcher.Instance.AddNetMsgMap("openBattleRoom", "cbOpenBattleRoom");
        NetMessageDispatcher.Instance.AddNetMsgMap("dissolveBattleRoom", "cbDissolveRoom");
        NetMessageDispatcher.Instance.AddNetMsgMap("invitePlayers", "cbInvitePlayers");
        // Accepting an invite replies with cbEnterRoom, which adds the entering player to the room
        // and opens SportsView.
        NetMessageDispatcher.Instance.AddNetMsgMap("acceptInvite", "cbEnterRoom");
        NetMessageDispatcher.Instance.AddNetMsgMap("getBattleChar", "cbBattleChar");
        NetMessageDispatcher.Instance.AddNetMsgMap("roomRemovePlayer", "cbOutRoom");
        NetMessageDispatcher.Instance.AddNetMsgMap("outRoom", "cbOutRoom");
        // Both the friend list and the nearby list requests reply through cbBattleChar, so
        // OnGetFriendList receives either one.
        NetMessageDispatcher.Instance.AddNetMsgMap("getGeoChar", "cbBattleChar");
        NetMessageDispatcher.Instance.AddNetMsgMap("startRoomBattle", "cbOpenRoomSucc");
        NetMessageDispatcher.Instance.AddNetMsgMap("battleRoomList", "cbBattleRoomList");
        // Changing room info and fetching it share cbModifyRoomInfo, so either reply overwrites
        // the room data the same way.
        NetMessageDispatcher.Instance.AddNetMsgMap("modifyRoomInfo", "cbModifyRoomInfo");
        NetMessageDispatcher.Instance.AddNetMsgMap("getRoomInfo", "cbModifyRoomInfo");
        NetMessageDispatcher.Instance.AddNetMsgMap("joinBattleRoom", "cbJoinRoom");
        NetMessageDispatcher.Instance.AddNetMsgMap("verifyRoomPassword", "cbVerifyRoom");
        NetMessageDispatcher.Instance.AddNetMsgMap("transformRoomOwner", "cbRoomOwner");

        NetMessageDispatcher.Instance.AddNetMsgMap("getUserPhotoList", "cbUserPhotoList");
        NetMessageDispatcher.Instance.AddNetMsgMap("toggleUserHead", "cbToggleHead");
        NetMessageDispatcher.Instance.AddNetMsgMap("likesUserPhoto", "cbLikesPhoto");
        NetMessageDispatcher.Instance.AddNetMsgMap("cancelLikesPhoto", "cbCancelLikes");
        NetMessageDispatcher.Instance.AddNetMsgMap("browseUserPhoto", "cbBrowsePhoto");
        NetMessageDispatcher.Instance.AddNetMsgMap("openBattleTeam", "cbOpenBattleTeam");
        NetMessageDispatcher.Instance.AddNetMsgMap("inviteTeamPlayers", "cbInviteTeamPlayers");
        NetMessageDispatcher.Instance.AddNetMsgMap("dissolveTeam", "cbDissolveTeam");
        NetMessageDispatcher.Instance.AddNetMsgMap("outTeam", "cbOutTeam");
        // Starting a team battle replies through cbJoinTeamSucc, whose LongData decides between
        // still-matching and entering a room.
        NetMessageDispatcher.Instance.AddNetMsgMap("startTeamBattle", "cbJoinTeamSucc");
        NetMessageDispatcher.Instance.AddNetMsgMap("getCharDanInfo", "cbCharDanInfo");
        // Starting a ranked battle replies through cbJoinDanSucc, handled like the team case.
        NetMessageDispatcher.Instance.AddNetMsgMap("startDanBattle", "cbJoinDanSucc");
        NetMessageDispatcher.Instance.AddNetMsgMap("quitDanMatch", "cbQuitDanMatch");
        NetMessageDispatcher.Instance.AddNetMsgMap("receiveJoinAward", "cbJoinAward");
        NetMessageDispatcher.Instance.AddNetMsgMap("receiveChampionAward", "cbChampionAward");
    }
    #region 登录战斗相关
    /// <summary>
    /// Builds the local single-player battle from the server's robot list, fills in the local
    /// player's snake from GamePlayer, then starts the battle state. It writes into the shared
    /// BattleDataLoc singleton and overwrites anything already there.
    /// </summary>
    void OnReceiveBattleLoc(object netMsgObj)
    {
        SingleCharsData kSingleCharsData = netMsgObj as SingleCharsData;
        if (null != kSingleCharsData)
        {
            // One rank slot per robot plus one, which matches the local player's snake plus the
            // robots; with 3 robots iSize is 4.
            int iSize = 1 + kSingleCharsData.robotList.Count;
            BattleDataLoc.Instance().kRank = new BattleDataLoc.LocRankData[iSize];

            // Every slot gets a fresh LocRankData so that the array holds no null entries.
            for (int index = 0; index < iSize; ++index)
            {
                BattleDataLoc.LocRankData kData = new BattleDataLoc.LocRankData();
                BattleDataLoc.Instance().kRank[index] = kData;
            }

            // Battlefield id 2 is set here and the same id is used for every
            // BattlefieldDescContainer lookup below, so the map, food and music settings all come
            // from one table row.
            BattleDataLoc.Instance().battleTempId = 2;

            BattleDataLoc.Instance().battleWidth = DataManager.Instance.BattlefieldDescContainer.GetData(2).m_mapWidth;
            BattleDataLoc.Instance().battleHigth = DataManager.Instance.BattlefieldDescContainer.GetData(2).m_mapLength;
            BattleDataLoc.Instance().foodIndexMin = DataManager.Instance.BattlefieldDescContainer.GetData(2).m_foodMin;
            BattleDataLoc.Instance().foodIndexMax = DataManager.Instance.BattlefieldDescContainer.GetData(2).m_foodMax;
            BattleDataLoc.Instance().battleUIType = DataManager.Instance.BattlefieldDescContainer.GetData(2).m_type;
            BattleDataLoc.Instance().timeLeft = 0;

            BattleDataLoc.Instance().bk = DataManager.Instance.BattlefieldDescContainer.GetData(2).m_map;
            BattleDataLoc.Instance().music = DataManager.Instance.BattlefieldDescContainer.GetData(2).m_music;
            // Music starts as soon as its name is known, before the snakes are built.
            AudioManager.Instance.PlayMusic(BattleDataLoc.Instance().music);

            BattleDataLoc.Instance().kSelfSnakeDataLoc = new SnakeDataLoc();
            // The local snake gets id -1 and its skin, trail, speed-up and necklace ids from the
            // item manager, so the equipped items at this moment decide how it looks.
            BattleDataLoc.Instance().kSelfSnakeDataLoc.id = -1;
            BattleDataLoc.Instance().kSelfSnakeDataLoc.bodyRes = GamePlayer.Instance.GetItemManager().GetSkinId((int)E_CostumeType.E_Body);
            BattleDataLoc.Instance().kSelfSnakeDataLoc.eyeRes = GamePlayer.Instance.GetItemManager().GetSkinId((int)E_CostumeType.E_Face);
            BattleDataLoc.Instance().kSelfSnakeDataLoc.headRes = GamePlayer.Instance.GetItemManager().GetSkinId((int)E_CostumeType.E_Head);
            BattleDataLoc.Instance().kSelfSnakeDataLoc.ghostRes = GamePlayer.Instance.GetItemManager().GetTrailId();
            BattleDataLoc.Instance().kSelfSnakeDataLoc.lightRes = GamePlayer.Instance.GetItemManager().GetSpeedUpId();
            BattleDataLoc.Instance().kSelfSnakeDataLoc.tipRes = GamePlayer.Instance.GetItemManager().GetNecklaceId();
            BattleDataLoc.Instance().kSelfSnakeDataLoc.lv = GamePlayer.Instance.Lv;
            BattleDataLoc.Instance().kSelfSnakeDataLoc.sex = GamePlayer.Instance.Sex;
            BattleDataLoc.Instance().kSelfSnakeDataLoc.resCode = GamePlayer.Instance.IconUrl;

            // The local snake starts with deadTime -1, while robots start with deadTime 0 further
            // down.
            BattleDataLoc.Instance().kSelfSnakeDataLoc.deadTime = -1;
            BattleDataLoc.Instance().kSelfSnakeDataLoc.rank = 0;
            BattleDataLoc.Instance().kSelfSnakeDataLoc.energy = 0;
            BattleDataLoc.Instance().kSelfSnakeDataLoc.name = GamePlayer.Instance.Name;
            BattleDataLoc.Instance().kSelfSnakeDataLoc.region = GamePlayer.Instance.Region;
            // The robot list is rebuilt on every call, so the robots from an earlier battle do not
            // remain.
            BattleDataLoc.Instance().kSnakeDataLocs = new List<SnakeDataLoc>();
            // Each robot's look, identity, level, sex and region come from the server entry; the
            // server's headUrl is stored as resCode, the same field that holds the local player's
            // IconUrl.
            for (int index = 0; index < kSingleCharsData.robotList.Count; ++index)
            {
                SnakeDataLoc kSnakeData = new SnakeDataLoc();
                kSnakeData.bodyRes = kSingleCharsData.robotList[index].bodyRes;
                kSnakeData.eyeRes = kSingleCharsData.robotList[index].eyeRes;
                kSnakeData.id = kSingleCharsData.robotList[index].id;
                kSnakeData.ghostRes = kSingleCharsData.robotList[index].ghostRes;
                kSnakeData.headRes = kSingleCharsData.robotList[index].headRes;
                kSnakeData.lightRes = kSingleCharsData.robotList[index].lightRes;
                kSnakeData.name = kSingleCharsData.robotList[index].name;
                kSnakeData.region = kSingleCharsData.robotList[index].region;
                kSnakeData.tipRes = kSingleCharsData.robotList[index].tipRes;
                kSnakeData.lv = kSingleCharsData.robotList[index].lv;
                kSnakeData.sex = kSingleCharsData.robotList[index].sex;
                kSnakeData.resCode = kSingleCharsData.robotList[index].headUrl;

                kSnakeData.deadTime = 0;
                kSnakeData.energy = 0;
                kSnakeData.rank = 0;
                BattleDataLoc.Instance().kSnakeDataLocs.Add(kSnakeData);
            }
            // The battle starts only after all BattleDataLoc fields are set, so GameBattleLoc sees
            // complete data.
            GameMain.Instance.GetGameState<GameBattleLoc>().StartBattleMain();
        }
    }
    #endregion
    #region 商店相关
    /// <summary>
    /// Passes the server's current time to the store manager before updating the items, so the
    /// items are applied with that time already recorded.
    /// </summary>
    void OnStoreUp(object netMsgObj)
    {
        StoreDatas kStoreDatas = netMsgObj as StoreDatas;
        if (kStoreDatas != null && kStoreDatas.storeData != null)
        {
            GamePlayer.Instance.GetStoreManager().GetServerTime(kStoreDatas.nowTime); 
            GamePlayer.Instance.GetStoreManager().UpdateItem(kStoreDatas.storeData);
        }
    }

    /// <summary>
    /// Applies only the updated items from an unload reply, and does nothing when updateList is
    /// null or empty.
    /// </summary>
    void OnLoadEquip(object netMsgObj)
    {
        SkinsData kSkinsData = netMsgObj as SkinsData;
        if (null != kSkinsData && null != kSkinsData.updateList && kSkinsData.updateList.Count > 0)
        {
            GamePlayer.Instance.GetItemManager().UpdateItemData(kSkinsData.updateList);
        }
    }
    #endregion
    #region 排行榜相关
    /// <summary>
    /// Hands the full rank list to the rank manager; a null rankList leaves the old list in place.
    /// </summary>
    void OnReceiveRank(object netMsgObj)
    {
        RanksData kRanksData = netMsgObj as RanksData;
        if (null != kRanksData && null != kRanksData.rankList)
        {
            GamePlayer.Instance.GetRankManager().UpDataList(kRanksData.rankList);
        }
    }
    #endregion
    #region Item相关
    /// <summary>
    /// Applies an item delta in a fixed order: additions, updates, then deletions. Each list is
    /// skipped when null or empty, so a reply can carry any subset.
    /// </summary>
    void OnItemListUpDateResp(object netMsgObj)
    {
        ItemsData resp = netMsgObj as ItemsData;
        if (null == resp)
        {
            return;
        }
       
        if (null != resp.addList && resp.addList.Count > 0)
        {
            GamePlayer.Instance.GetItemManager().AddItemData(resp.addList);
        }
        if (null != resp.updateList && resp.updateList.Count > 0)
        {
            GamePlayer.Instance.GetItemManager().UpdateItemData(resp.updateList);
        }
        if (null != resp.delList && resp.delList.Count > 0)
        {
            GamePlayer.Instance.GetItemManager().DeleteItemData(resp.delList);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ItemList_Del, resp.delList);
        }

    }
    /// <summary>
    /// Applies a dress/skin delta in the order delete, equip, update; equipped entries go to the
    /// equip manager, the other two to the item manager. Empty or null lists are skipped.
    /// </summary>
    void OnItemDressResp(object netMsgObj)
    {
        SkinsData resp = netMsgObj as SkinsData;

        if (null == resp)
        {
            return;
        }
        if (null != resp.delList && resp.delList.Count > 0)
        {
            GamePlayer.Instance.GetItemManager().DeleteItemData(resp.delList);
        }
        if (null != resp.equipList && resp.equipList.Count > 0)
        {
            GamePlayer.Instance.GetEquipManager().DressEquipData(resp.equipList);
        }
        if (null != resp.updateList && resp.updateList.Count > 0)
        {
            GamePlayer.Instance.GetItemManager().UpdateItemData(resp.updateList);
        }
    }
    #endregion
    #region 昵称相关

    /// <summary>
    /// Stores the signature string echoed by the server after modifySignature.
    /// </summary>
    void OnReceiveSignture(object netMsgObj)
    {
        StringData kStringData = netMsgObj as StringData;
        if (null != kStringData)
        {
            GamePlayer.Instance.OnReceiveSignture(kStringData.data);
        }
    }
    #endregion
    #region 社交相关
    //接收关注相关的信息
    void OnReceiveFriend(object netMsgObj)
    {
        var kUserData = netMsgObj as UsersData;
        if (null != kUserData)
        {
            GamePlayer.Instance.GetFriendManager.Init(kUserData);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.FriendUpdate);
        }
    }
    //收到搜索的玩家的信息
    void OnReceiveSearch(object netMsgObj)
    {
        var kUserData = netMsgObj as UserData;
        if (null != kUserData)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Search,kUserData);
        }
    }
    //关注黑名单返回信息
    void OnReceiveAttentionAndBlack(object netMsgObj)
    {
        var kSocialOperate = netMsgObj as SocialOperate;
        if (null != kSocialOperate)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.AttentionAndBlack,kSocialOperate);
        }
    }
    #endregion

    #region 接收Battle房间数据
    /// <summary>
    /// Stores the created room in the game room and then signals RevertCreatRoom, so listeners read
    /// the updated room.
    /// </summary>
    void OnGetCreatRoom(object netMsgObj)
    {
        var kCreatRoom = netMsgObj as IntoGameBattleRoome;

        if(null != kCreatRoom)
        {
            GamePlayer.Instance.GetGameRoom().UpdateData(kCreatRoom);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RevertCreatRoom);
        }
    }

    /// <summary>
    /// Passes the dissolution string to listeners; the game room data is not changed here.
    /// </summary>
    void OnDissolution(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if(kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.DissolutionRoom, kData.data);
        }
    }

    /// <summary>
    /// The IntData value is not read; any valid reply raises RevertInvite.
    /// </summary>
    void OnGetInvite(object netMsgObj)
    {
        var kData = netMsgObj as IntData;
        if(kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RevertInvite);
        }
    }

    /// <summary>
    /// Another player's invitation arrives here and is forwarded as GetPlayerInvite with the full
    /// InviteInfo.
    /// </summary>
    void OnGetOtherInvite(object netMsgObj)
    {
        var kData = netMsgObj as InviteInfo;

        if(kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.GetPlayerInvite,kData);
        }
    }

    /// <summary>
    /// The friend or nearby list for inviting is forwarded as is in RevertFriendList.
    /// </summary>
    void OnGetFriendList(object netMsgObj)
    {
        var kData =  netMsgObj as BattleInviteChars;

        if(null != kData )
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RevertFriendList,kData);
        }
    }

    /// <summary>
    /// Removes the given uid from the room's player list first, then picks the event: CrapOutPlayer
    /// carrying the uid when the local player is the one removed, otherwise OperationPlayer with no
    /// payload.
    /// </summary>
    void OnOperationPlayer(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if(null != kData)
        { 
            GamePlayer.Instance.GetGameRoom().UpdatePlayerList(kData.data);
            if(kData.data == GamePlayer.Instance.Uid)
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.CrapOutPlayer, kData.data);
            }
            else
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.OperationPlayer);
            }
        }
    }

    /// <summary>
    /// Adds the entering player, opens SportsView and then raises AddPlayerInRoom, so the view is
    /// shown before the event fires.
    /// </summary>
    void OnUpdatePlayerList(object netMsgObj)
    {
        var kData = netMsgObj as BattleInviteChar;
        if(null != kData)
        {
            GamePlayer.Instance.GetGameRoom().UpdataPlayerListAdd(kData);
            GUIManager.Instance.ShowView<SportsView>();
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.AddPlayerInRoom);
        }
    }

    /// <summary>
    /// Enters the battle through BattleNetLogic with an empty string argument.
    /// </summary>
    void OnStartGame(object netMsgObj)
    {
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqEnterBattle(string.Empty);
    }

    /// <summary>
    /// Replaces the room list and passes the total count in the GetRoomList event, for example for
    /// paging through ReqGameRoomList.
    /// </summary>
    void OnGetRoomList(object netMsgObj)
    {
        var kData = netMsgObj as BattleRoomsData;
        GamePlayer.Instance.GetGameRoom().UpdateRoomList(kData);
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.GetRoomList, kData.total);
    }

    /// <summary>
    /// Overwrites the current room's data and signals RoomDataUpdate, for both modifyRoomInfo and
    /// getRoomInfo replies.
    /// </summary>
    void OnChangeRoomData(object netMsgObj)
    {
        var kData = netMsgObj as RoomInfo;

        GamePlayer.Instance.GetGameRoom().UpdateRoomData(kData);
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RoomDataUpdate);
    }

    /// <summary>
    /// Maps the join reply to an event: "password" means the room needs a password
    /// (ReqVerificationPwd follows), "battle" joins a running game, "room" joins the waiting room.
    /// Any other string raises nothing.
    /// </summary>
    void OnGetJoinRoom(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if (kData != null)
        {
            if (kData.data == "password")
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.JoinRoomNeedPwd);
            }
            else if (kData.data == "battle")
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.JoinInTheGame);
            }
            else if (kData.data == "room")
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.JoinWaitingRoom);
            }
        }
    }
    /// <summary>
    /// Same mapping as the join reply without the password case, since a verified password leads
    /// only to a game or a waiting room.
    /// </summary>
    void OnGetVerificationPwd(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if (kData != null)
        {
            if (kData.data == "battle")
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.JoinInTheGame);
            }
            else if (kData.data == "room")
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.JoinWaitingRoom);
            }
        }
    }
    /// <summary>
    /// Records the new owner string in the game room, then raises ChangeRoomOwener.
    /// </summary>
    void OnChangeRoomOwener(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        GamePlayer.Instance.GetGameRoom().UpdateRoomOwener(kData.data);
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChangeRoomOwener);
    }
    #endregion
    #region 玩家信息
    /// <summary>
    /// 接收用户信息
    /// </summary>
    /// <param name="netMsgObj"></param>
    void OnReceiveUserInformation( object netMsgObj )
    {
        CharBaseData kCharBaseData = netMsgObj as CharBaseData;
        if (null != kCharBaseData)
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<UserInformationView>(LogicEventType.UserInfor, kCharBaseData);
        }
    }
    /// <summary>
    /// 使用道具回到
    /// </summary>
    /// <param name="netMsgObj"></param>
    void OnReceiveUseItem(object netMsgObj)
    {
        var kItemsData = netMsgObj as ItemsData;

        OnItemListUpDateResp(netMsgObj);

        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.UseItem);
        if (kItemsData.isHorn != 1)
        {
            PopUIManager.Instance.ShowFloat("Gifts");
        }
    }

    /// 修改昵称
    void OnChangeName(object netMsgObj)
    {
        DoubleStringData kData = netMsgObj as DoubleStringData;
        if (null != kData)
        {
            if (kData.key == "ok")
            {
                GamePlayer.Instance.OnChangeName(kData.value);
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChangePlayerSet);
            }
            else
            {
                PopUIManager.Instance.ShowMask("ChangeNameNeedTime", CommonHelper.GetTimeNamgChange(long.Parse(kData.value)));
            }
        }
    }

    /// <summary>
    /// Stores the age when the payload is valid; ChangePlayerSet is raised in either case because
    /// the send sits outside the null check.
    /// </summary>
    void OnChangeAge(object netMsgObj)
    {
        IntData kData = netMsgObj as IntData;
        if (null != kData)
        {
            GamePlayer.Instance.OnChangeAge(kData.data);
        }
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChangePlayerSet);
    }

    /// <summary>
    /// Same pattern as the age handler: store when valid, always raise ChangePlayerSet.
    /// </summary>
    void OnChangeSex(object netMsgObj)
    {
        IntData kData = netMsgObj as IntData;
        if (null != kData)
        {
            GamePlayer.Instance.OnChangeSex(kData.data);
        }
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChangePlayerSet);
    }


    /// <summary>
    /// Stores the region display flag; no event is raised.
    /// </summary>
    void OnChangeShowArea(object netMsgObj)
    {
        BoolData kData = netMsgObj as BoolData;
        if (null != kData)
        {
            GamePlayer.Instance.OnChangeShowArea(kData.data);
        }
    }
    #endregion
    #region 赠送相关
    /// <summary>
    /// An empty cid means the data is the local player's own, so it is stored and UpdateGive is
    /// raised without payload. A non-empty cid leaves GamePlayer untouched and sends the GiveData
    /// with the event instead.
    /// </summary>
    void OnReceiveUpdataGive(object netMsgObj)
    {
        var kData = netMsgObj as GiveData;

        if (null != kData)
        {
            if (string.IsNullOrEmpty(kData.cid))
            {
                GamePlayer.Instance.OnReceiveUpdateGive(kData);
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.UpdateGive);
            }
            else
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.UpdateGive,kData);
            }
        }
    }
    /// <summary>
    /// The give list is forwarded in GetGiveList and not kept here.
    /// </summary>
    void OnReceiveGiveList(object netMsgObj)
    {
        var kData = netMsgObj as GiveUsersData;

        if (null != kData)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.GetGiveList, kData);
        }
    }
    /// <summary>
    /// Stores the new gold value and raises UpdateGold.
    /// </summary>
    void OnReceiveUpdataGold(object netMsgObj)
    {
        var kData = netMsgObj as IntData;
        if(null != kData)
        {
            GamePlayer.Instance.ReciveUpdateGold(kData.data);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.UpdateGold);
        }
    }

    /// <summary>
    /// Stores the new money value (a long) and raises UpdateMoney.
    /// </summary>
    void OnReceiveUpdataMoney(object netMsgObj)
    {
        var kData = netMsgObj as LongData;
        if (null != kData)
        {
            GamePlayer.Instance.ReciveUpdateMoney(kData.data);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.UpdateMoney);
        }
    }
    #endregion
    #region 邮件相关
    /// <summary>
    /// 获取邮件列表
    /// </summary>
    /// <param name="netMsgObj"></param>
    void OnGetMailsList(object netMsgObj)
    {
        var kMailsData = netMsgObj as MailsData;
        GamePlayer.Instance.GetMailManager().SetMailsListData(kMailsData);
    }

    /// <summary>
    /// 删除邮件返回
    /// </summary>
    /// <param name="netMsgObj"></param>
    void OnOperationMail(object netMsgObj)
    {
        var kMailsData = netMsgObj as MailsData;
        GamePlayer.Instance.GetMailManager().RefreshMailsList(kMailsData);
    }

    /// <summary>
    /// Shows the prize popup from the award list first, then raises Standard_PrizeBack with the
    /// whole AwardListData.
    /// </summary>
    void OnGetAward(object netMsgObj)
    {
        var kMailsData = netMsgObj as AwardListData;
        if (null != kMailsData)
        {
           PopUIManager.Instance.PopPrizeByAwardData(kMailsData.list);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Standard_PrizeBack, kMailsData);
        }
    }

    /// <summary>
    /// 读取邮件
    /// </summary>
    /// <param name="netMsgObj"></param>
    void OnGetMailInfo(object netMsgObj)
    {
        var kMailData = netMsgObj as MailData;
        if (null != kMailData)
        {
            GamePlayer.Instance.GetMailManager().ReadMail(kMailData);
        }
    }
    #endregion
    #region 活动相关

    /// <summary>
    /// Every valid activity reply initialises the activity manager with addList and opens
    /// ActivityView.
    /// </summary>
    void OnReceiveActivity(object netMsgObj)
    {
        var kData = netMsgObj as ActivitysData;
        if(null != kData)
        {
            GamePlayer.Instance.GetActivityManager().Init(kData.addList);
            GUIManager.Instance.ShowView<ActivityView>();
        }
    }
    #endregion

    #region 游戏账户相关
    /// <summary>
    /// Stores the returned uid and token in InputPopView's static fields, then checks the mobile. A
    /// non-empty mobile records the account, copies uid and token into GamePlayer's static login
    /// fields and reports success. An empty mobile reports failure and opens the
    /// "PhoneAlreadyExists" dialog, whose confirm callback is InputPopView.OnSureCreatTourist.
    /// </summary>
    void OnReceiveBindMobile(object netMsgObj)
    {
        var kData = netMsgObj as BindMobileData;
        InputPopView.m_LoginUid = kData.uid;
        InputPopView.m_LoginToken = kData.token;
        if (null!=kData)
        {
            if (!string.IsNullOrEmpty(kData.mobile))
            {
                AccountManager.Add2144MobileAccount(kData.mobile,false);
                GamePlayer.ClientUniqueUserId = kData.uid;
                GamePlayer.LoginToken = kData.token;
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.State_MobilePhoneBind, true);
            }
            else
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.State_MobilePhoneBind, false);
                PopUIManager.Instance.ShowDialog("PhoneAlreadyExists", new CommonObjectDelegate(InputPopView.OnSureCreatTourist), null);
            }
        }
    }

    /// <summary>
    /// Stores the returned string as the account manager's Key; ReqModifyMobilephoneNum sends that
    /// Key back, so this reply must be handled before that request.
    /// </summary>
    void OnReceiveChangeMobileFirst(object netMsgObj)
    {
        var kData = netMsgObj as StringData;
        GamePlayer.Instance.GetAccountManager().Key = kData.data;
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.State_MobilePhoneModify1);
    }

    /// <summary>
    /// The second phone-change step: value is the new login token and key is the mobile number,
    /// recorded with the flag true and passed with the State_MobilePhoneModify2 event.
    /// </summary>
    void OnReceiveChangeMobileSecond(object netMsgObj)
    {
        var kData = netMsgObj as DoubleStringData;
        GamePlayer.LoginToken = kData.value;
        AccountManager.Add2144MobileAccount(kData.key, true);
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.State_MobilePhoneModify2, kData.key);
    }

    #endregion

    #region 游戏角色数据更新
    /// <summary>
    /// Passes the whole end-of-battle update to GamePlayer.UpdateGameChar.
    /// </summary>
    void OnReceiveUpdataGameChar(object netMsgObj)
    {
        var kData = netMsgObj as UpCharData;
        if(null != kData)
        {
            GamePlayer.Instance.UpdateGameChar(kData);
        }
    }
    #endregion
    #region 签到相关

    /// <summary>
    /// Replaces sign-in data in the activity manager and raises SignList_Update.
    /// </summary>
    void OnGetSignList(object netMsgObj)
    {
        var kData = netMsgObj as SignsData;
        if(null != kData)
        {
            GamePlayer.Instance.GetActivityManager().UpdateSign(kData);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.SignList_Update);
        }
    }

    /// <summary>
    /// Appends the signed day to the current month's daylist; m_SignData must already exist, as set
    /// by an earlier sign list reply.
    /// </summary>
    void OnSignSuccess(object netMsgObj)
    {
        var kData = netMsgObj as DoubleIntData;
        if(null != kData)
        {
            GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Add(kData.value);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Sign_Success);
        }
    }

    /// <summary>
    /// A make-up sign-in goes to dayBeforelist when its month differs from the month of
    /// m_SignData.nowTime, else to daylist. Example: nowTime in month 5 and key 4 puts the day in
    /// dayBeforelist; key 5 puts it in daylist. The month string must parse as an integer.
    /// </summary>
    void OnSignResign(object netMsgObj)
    {
        var kData = netMsgObj as DoubleIntData;
        if(null != kData)
        {
            if(kData.key != int.Parse(CommonHelper.GetMonth(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime)))
            {
                GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Add(kData.value);
            }
            else
            {
                GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Add(kData.value);
            }
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.PreviousSign_Success,kData.key);
        }
    }

    /// <summary>
    /// Claimed boxes use a less-than test instead of not-equal: key below the current month goes to
    /// getBeforeList, anything else (equal or later) to getList. With month 5, key 4 goes to
    /// getBeforeList and key 5 to getList. Raises Sign_Success, the same event as a normal sign-in.
    /// </summary>
    void OnGetSignBox(object netMsgObj)
    {
        var kData = netMsgObj as DoubleIntData;
        if(null != kData)
        {
            if(kData.key < int.Parse(CommonHelper.GetMonth(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime)))
            {
                GamePlayer.Instance.GetActivityManager().m_SignData.getBeforeList.Add(kData.value);
            }
            else
            {
                GamePlayer.Instance.GetActivityManager().m_SignData.getList.Add(kData.value);
            }
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Sign_Success);
        }
    }
    #endregion

    #region 聊天
    /// <summary>
    /// 聊天
    /// </summary>
    /// <param name="netMsgObj"></param>
    void OnReceiveChat(object netMsgObj)
    {
        var kData = netMsgObj as ChatData;
        if (null != kData)
        {
            GamePlayer.Instance.GetChatManager.ReceiveChat(kData);
        }
    }

    /// <summary>
    /// Passes the chat room list to the chat manager.
    /// </summary>
    void OnReceiveChatRoomList(object netMsgObj)
    {
        var kData = netMsgObj as ChatRoomsData;
        if (null != kData)
        {
            GamePlayer.Instance.GetChatManager.ReceiveChatRoomList(kData);
        }
    }

    /// <summary>
    /// Notifies the chat manager of a room switch; the IntData value is not used.
    /// </summary>
    void OnReceiveSwitchChatRoom(object netMsgObj)
    {
        var kData = netMsgObj as IntData;
        if(null != kData)
        {
            GamePlayer.Instance.GetChatManager.ReceiveSwitchChatRoom();
        }
    }
    #endregion

    #region 分享
    /// <summary>
    /// Stores the share URL, then raises GetShareUrl so listeners read the stored value.
    /// </summary>
    void OnGetShareUrl(object netMsgObj)
    {
        var kData = netMsgObj as StringData;
        if (null != kData)
        {
            GamePlayer.Instance.OnGetShareUrl(kData.data);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.GetShareUrl);
        }
    }

    /// <summary>
    /// Passes the share counters to GamePlayer and raises ChangeShareData.
    /// </summary>
    void OnGetShareData(object netMsgObj)
    {
        var kData = netMsgObj as DoubleIntData;
        if (null != kData)
        {
            GamePlayer.Instance.OnChangeShareGet(kData);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChangeShareData);
        }
    }

    /// <summary>
    /// Photo lists are split by owner: the local player's list updates the self list and raises
    /// UserPhotoList, while another player's list is stored without any event.
    /// </summary>
    void OnReceiveUserPhotoList(object netMsgObj)
    {
        var kdata = netMsgObj as UserPhotosData;

        if (null != kdata)
        {
            if (kdata.uid == GamePlayer.Instance.Uid)
            {
                GamePlayer.Instance.GetPlayerPhotosManger().UpdateSelfPotoList(kdata.photoList);
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.UserPhotoList);
            }
            else
            {
                GamePlayer.Instance.GetPlayerPhotosManger().SetOtherPhotoList(kdata.photoList);
            }
        }
    }

    /// <summary>
    /// Applies add, delete and update photo lists in that order; the refresh flag makes sure
    /// RefreshPhotos fires once when any list changed and not at all when every list is null or
    /// empty.
    /// </summary>
    void OnGetUpdatePhoto(object netMsgObj)
    {
        var kdata = netMsgObj as PhotosData;

        if (null != kdata)
        {
            bool refresh = false;
            if (null != kdata.addList && kdata.addList.Count > 0)
            {
                GamePlayer.Instance.GetPlayerPhotosManger().ReceiveAddPhoto(kdata.addList);
                refresh = true;
            }
            if (null != kdata.delList && kdata.delList.Count > 0)
            {
                GamePlayer.Instance.GetPlayerPhotosManger().ReceiveDeletePhoto(kdata.delList);
                refresh = true;
            }
            if (null != kdata.updateList && kdata.updateList.Count > 0)
            {
                GamePlayer.Instance.GetPlayerPhotosManger().ReceiveUpdatePhoto(kdata.updateList);
                refresh = true;
            }
            if (refresh)
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RefreshPhotos);
            }
        }
    }

    /// <summary>
    /// Passes the toggled head image id to the photos manager.
    /// </summary>
    public void OnReceiveToggleHeadImg(object netMsgObj)
    {
        var kdata = netMsgObj as StringData;
        if (null!=kdata)
        {
            GamePlayer.Instance.GetPlayerPhotosManger().RespToggleHeadImg(kdata.data);
        }
    }

    /// <summary>
    /// Like, unlike and browse replies are handed to the photos manager as DoubleStringData, with
    /// no event raised here.
    /// </summary>
    public void OnReceiveLikesPhoto(object netMsgObj)
    {
        var kdata = netMsgObj as DoubleStringData;
        if (null != kdata)
        {
            GamePlayer.Instance.GetPlayerPhotosManger().ReceiveLikesPhoto(kdata);
        }
    }

    public void OnReceiveCencelLikesPhoto(object netMsgObj)
    {
        var kdata = netMsgObj as DoubleStringData;
        if (null != kdata)
        {
            GamePlayer.Instance.GetPlayerPhotosManger().ReceiveCancelLikesPhoto(kdata);
        }
    }

    public void OnReceiveBrowsPhoto(object netMsgObj)
    {
        var kdata = netMsgObj as DoubleStringData;
        if (null != kdata)
        {
            GamePlayer.Instance.GetPlayerPhotosManger().ReceiveBrowsLikesPhoto(kdata);
        }
    }

    /// <summary>
    /// Stores the draw result and raises Draw.
    /// </summary>
    public void OnReceiveDraw(object netMsgObj)
    {
        var kdata = netMsgObj as StringData;
        if (null != kdata)
        {
            GamePlayer.Instance.UpdateDraw(kdata.data);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Draw);
        }
    }
    #endregion
    #region 组队
    /// <summary>
    /// Writes the member list and owner id into TeamBattleView's static fields before showing it,
    /// so they are already set when the view opens.
    /// </summary>
    public void OnTeamRoomCreateResp(object netMsgObj)
    {
        IntoGameBattleRoome resp = netMsgObj as IntoGameBattleRoome;
        if (resp != null)
        {
            TeamBattleView.m_CharList = resp.charList;
            TeamBattleView.m_RoomOwnerId = resp.cuid;
            GUIManager.Instance.ShowView<TeamBattleView>();
        }
    }
    /// <summary>
    /// Any valid IntData raises RevertTeamInvite; its value is not read.
    /// </summary>
    private void OnTeamInviteResp(object netMsgObj)
    {
        var kData = netMsgObj as IntData;
        if (kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RevertTeamInvite);
        }
    }
    private void OnTeamInviteInfoResp(object netMsgObj)
    {
        var kData = netMsgObj as InviteInfo;

        if (kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.GetPlayerTeamInvite, kData);
        }
    }
    /// <summary>
    /// The joining player is forwarded in AddPlayerInTeamRoom; no team data is stored here.
    /// </summary>
    private void OnTeamInResp(object netMsgObj)
    {
        var kData = netMsgObj as BattleInviteChar;
        if (null != kData)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.AddPlayerInTeamRoom, kData);
        }
    }
    /// <summary>
    /// Passes the whole StringData, not just its string, in DissolveTeamRoomSuc.
    /// </summary>
    private void OnTeamRoomDissolveResp(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if (kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.DissolveTeamRoomSuc, kData);
        }
    }
    /// <summary>
    /// Passes only the string in OutTeamRoomSuc, unlike the dissolve handler.
    /// </summary>
    private void OnTeamLeaveResp(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if (kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.OutTeamRoomSuc, kData.data);
        }
    }
    /// <summary>
    /// A value of 0 means still matching, so matching is switched on. Any other value is a room id:
    /// matching is switched off and enterTeamBattle is sent with it, for example 1024 leads to
    /// ReqTeamBattleEnter(1024).
    /// </summary>
    private void OnTeamJionSucResp(object netMsgObj)
    {
        var kData = netMsgObj as LongData;
        if (kData != null)
        {
            if (kData.data == 0)
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.TeamRoomMatching, true);
            }
            else
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.TeamRoomMatching, false);
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamBattleEnter(kData.data);
            }
        }
    }
    /// <summary>
    /// Leaving the team queue only turns the matching state off.
    /// </summary>
    private void OnTeamMatchQuitResp(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if (kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.TeamRoomMatching, false);
        }
    }
    #endregion

    #region 段位赛
    /// <summary>
    /// Stores the rank data in RankBattleView's static field before showing the view.
    /// </summary>
    private void OnRankInfoResp(object netMsgObj)
    {
        var data = netMsgObj as CharDanData;
        if (data != null)
        {
            RankBattleView.kRankData = data;
            GUIManager.Instance.ShowView<RankBattleView>();
        }
    }
    /// <summary>
    /// Same rule as the team case: 0 keeps matching on, a non-zero room id switches it off and
    /// sends enterDanBattle with that id.
    /// </summary>
    private void OnRankBattleJoinResp(object netMsgObj)
    {
        var kData = netMsgObj as LongData;
        if (kData != null)
        {
            if (kData.data == 0)
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RankBattleMatching, true);
            }
            else
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RankBattleMatching, false);
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankBattleEnter(kData.data);
            }
        }
    }
    /// <summary>
    /// Leaving the ranked queue only turns the ranked matching state off.
    /// </summary>
    private void OnRankBattleMatchQuitResp(object netMsgObj)
    {
        var kData = netMsgObj as StringData;

        if (kData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RankBattleMatching, false);
        }
    }
    /// <summary>
    /// The award reply's value is not read; RankJoinAward always carries false.
    /// </summary>
    private void OnRankBattleJoinAwardResp(object netMsgObj)
    {
        var netData = netMsgObj as IntData;
        if (netData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RankJoinAward, false);
        }
    }
    /// <summary>
    /// Same as the join award handler, raising RankCanpAward with false.
    /// </summary>
    private void OnRankBattleCanpAwardResp(object netMsgObj)
    {
        var netData = netMsgObj as IntData;
        if (netData != null)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RankCanpAward, false);
        }
    }
    #endregion

    #region 请求房间和服务器的所有request
    /// <summary>
    /// From here, each method builds a payload and sends it by request name; requests with no
    /// argument send an empty string or a fixed value.
    /// </summary>
    public void ReqTeamRoomCreate()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("openBattleTeam", data);
    }
    public void ReqTeamRoomInviteAccept(string id)
    {
        StringData data = new StringData();
        data.data = id;
        NetworkManager.Instance.GameNet.Send("acceptTeamInvite", data);
    }
    public void ReqTeamOperation(string playerId)
    {
        StringData data = new StringData();
        data.data = playerId;
        NetworkManager.Instance.GameNet.Send("teamRemovePlayer", data);
    }
    public void ReqTeamBattleStart()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("startTeamBattle", data);
    }
    /// <summary>
    /// Sent by OnTeamJionSucResp with the room id from a non-zero match result.
    /// </summary>
    public void ReqTeamBattleEnter(long roomId)
    {
        LongData data = new LongData();
        data.data = roomId;
        NetworkManager.Instance.GameNet.Send("enterTeamBattle", data);
    }
    public void ReqTeamMatchQuit(string roomId)
    {
        StringData data = new StringData();
        data.data = roomId;
        NetworkManager.Instance.GameNet.Send("quitTeamMatch", data);
    }
    public void ReqTeamRoomLeave()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("outTeam", data);
    }
    public void ReqTeamRoomDissolve()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("dissolveTeam", data);
    }
    /// <summary>
    /// Appends the names to the payload's list; a null names list makes AddRange throw
    /// ArgumentNullException.
    /// </summary>
    public void ReqTeamIvite(List<string> names)
    {
        StringListData data = new StringListData();
        data.list.AddRange(names);
        NetworkManager.Instance.GameNet.Send("inviteTeamPlayers", data);
    }
    public void ReqRankInfo()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("getCharDanInfo", data);
    }
    public void ReqRankBattleStart()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("startDanBattle", data);
    }
    /// <summary>
    /// Sent by OnRankBattleJoinResp with the room id from a non-zero match result.
    /// </summary>
    public void ReqRankBattleEnter(long roomId)
    {
        LongData data = new LongData();
        data.data = roomId;
        NetworkManager.Instance.GameNet.Send("enterDanBattle", data);
    }
    public void ReqRankMatchQuit()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("quitDanMatch", data);
    }
    public void ReqRankJoinAward()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("receiveJoinAward", data);
    }
    public void ReqRankCanpAward()
    {
        StringData data = new StringData();
        data.data = string.Empty;
        NetworkManager.Instance.GameNet.Send("receiveChampionAward", data);
    }


    /// <summary>
    /// Starts a single-player battle; the reply comes back through cbSingleBattle to
    /// OnReceiveBattleLoc.
    /// </summary>
    public void ReqBattleLoc()
    {
        IntData kSingleStartData = new IntData();
        kSingleStartData.data = 1;

        NetworkManager.Instance.GameNet.Send("enterSingleBattle", kSingleStartData);
    }
    /// <summary>
    /// Although named update, this sends requestStoreList, whose reply goes to OnStoreUp.
    /// </summary>
    public void ReqUpdateStore(int id)
    {
        var kData = new IntData();
        kData.data = id;
        NetworkManager.Instance.GameNet.Send("requestStoreList", kData);
    }

    /// <summary>
    /// The purchase reply arrives through cbUpStore as an item delta.
    /// </summary>
    public void ReqStoreBuy(long id)
    {
        var kData = new LongData();
        kData.data = id;
        NetworkManager.Instance.GameNet.Send("requestStoreBuy", kData);
    }

    public void SendChangeSign(string infor)
    {
        var kData = new StringData();
        kData.data = infor;
        NetworkManager.Instance.GameNet.Send("modifySignature", kData);
    }

    /// <summary>
    /// Maps the arguments onto RankParams: tabId to ftype, date to stype, area to region.
    /// </summary>
    public void SendRank(int tabId, int date,int area)
    {
        RankParams rk = new RankParams();
        rk.ftype = tabId;
        rk.region = area;
        rk.stype = date;
        NetworkManager.Instance.GameNet.Send("getRank", rk);
    }
    public void SendCreatRoom(int id)
    {
        var kData = new IntData();
        kData.data = id;
        NetworkManager.Instance.GameNet.Send("openBattleRoom",kData);
    }

    /// <summary>
    /// The reply arrives through cbSkinWear and runs the delete, equip, update sequence.
    /// </summary>
    public void ReqDress(int id)
    {
        var kData = new IntData();
        kData.data = id;
        NetworkManager.Instance.GameNet.Send("equipmentSkin", kData);
    }
    #region 社交相关
    /// <summary>
    /// The four visit requests send the same IntData value and differ only in request name; all
    /// four replies go to OnReceiveFriend.
    /// </summary>
    public void SendConcern()
    {
        var kData = new IntData();
        kData.data = 1;
        NetworkManager.Instance.GameNet.Send("VisitConcern", kData);
    }

    public void SendEnemy()
    {
        var kData = new IntData();
        kData.data = 1;
        NetworkManager.Instance.GameNet.Send("VisitEnemy", kData);
    }

    public void SendFans()
    {
        var kData = new IntData();
        kData.data = 1;
        NetworkManager.Instance.GameNet.Send("VisitFans", kData);
    }

    public void SendBlacklist()
    {
        var kData = new IntData();
        kData.data = 1;
        NetworkManager.Instance.GameNet.Send("VisitBlacklist",kData);
    }

    public void SendSearchFriend(string name)
    {
        var kData = new StringData();
        kData.data = name;
        NetworkManager.Instance.GameNet.Send("findFriends",kData);
    }

    public void SendAddAttention(string cid)
    {
        var kData = new StringData();
        kData.data = cid;
        NetworkManager.Instance.GameNet.Send("addConcern", kData);
    }

    public void SendCancelAttention( string cid)
    {
        var kData = new StringData();
        kData.data = cid;

        NetworkManager.Instance.GameNet.Send("cancelConcern", kData);
    }
    public void SendRequestUserInformation(string cid)
    {
        StringData kStringData = new StringData();
        kStringData.data = cid;
        NetworkManager.Instance.GameNet.Send("getUserInfo", kStringData);
    }
    /// <summary>
    /// Uses an item on the player identified by cid; the reply goes through cbUseItemUp to
    /// OnReceiveUseItem.
    /// </summary>
    public void SendProperty(int itemId, int num, string cid)
    {
        UseItemData kUseItemData = new UseItemData();
        kUseItemData.tempId = itemId;
        kUseItemData.num = num;
        kUseItemData.cid = cid;
        NetworkManager.Instance.GameNet.Send("useItem", kUseItemData);
    }

    public void SendAddBlack( string cid)
    {
        var kData = new StringData();
        kData.data = cid;

        NetworkManager.Instance.GameNet.Send("addBlack", kData);
    }

    public void SendCancelBlack( string cid )
    {
        var kData = new StringData();
        kData.data = cid;
        NetworkManager.Instance.GameNet.Send("cancelBlack", kData);
    }
    #endregion

    #region 修改信息
    public void SendModifyName(string name)
    {
        StringData kStringData = new StringData();
        kStringData.data = name;
        NetworkManager.Instance.GameNet.Send("modifyNick", kStringData);
    }
    public void SendModifyAge(int age)
    {
        IntData kIntData = new IntData();
        kIntData.data = age;
        NetworkManager.Instance.GameNet.Send("modifyAge", kIntData);
    }
    public void SendModifySex(int sex)
    {
        IntData kIntData = new IntData();
        kIntData.data = sex;
        NetworkManager.Instance.GameNet.Send("modifySex", kIntData);
    }
    public void SendUpdateGiveList()
    {
        var kData = new StringData();
        kData.data = "1";

        NetworkManager.Instance.GameNet.Send("updateGiveList", kData);
    }
    public void SendShowArea(bool Bool)
    {
        var kData = new BoolData();
        kData.data = Bool;

        NetworkManager.Instance.GameNet.Send("modifyRegionDisplay", kData);
    }
    /// <summary>
    /// The page number is sent as a string in value, for example page 2 becomes "2", with cid as
    /// key.
    /// </summary>
    public void SendGetGiveList(string cid, int page)
    {
        var kData = new DoubleStringData();
        kData.key = cid;
        kData.value = page.ToString();

        NetworkManager.Instance.GameNet.Send("getGiveList", kData);
    }
    /// <summary>
    /// Fields are set by name, so latitude and longitude end up in the right slots even though the
    /// parameters list latitude first.
    /// </summary>
    public void SendLocationData(int region, double latitude, double lontitude)
    {
        UserPosition kData = new UserPosition();
        kData.region = region;
        kData.longitude = lontitude;
        kData.latitude = latitude;
        NetworkManager.Instance.GameNet.Send("positionCoordinate", kData);
    }
    public void ReqMailsList(int num)
    {
        var kData = new IntData();
        kData.data = num;

        NetworkManager.Instance.GameNet.Send("getMail", kData);
    }

    public void ReqMailDetailInfo(long mailID)
    {
        var kData = new LongData();
        kData.data = mailID;
        NetworkManager.Instance.GameNet.Send("mailSpecificInfo", kData);
    }

    /// <summary>
    /// Copies each id into the payload list; an empty list still sends a deleteMail request with no
    /// ids.
    /// </summary>
    public void ReqDeleteMail(List<long> list)
    {
        var kData = new LongDatas();
        for (int i = 0; i < list.Count; i++)
        {
            kData.datas.Add(list[i]);
        }
        NetworkManager.Instance.GameNet.Send("deleteMail", kData);
    }

    /// <summary>
    /// Copies each id into the payload; the reply comes through cbMailUp like a delete.
    /// </summary>
    public void ReqGetMailItem(List<long> getList)
    {
        var kData = new LongDatas();
        foreach( var e in getList )
        {
            kData.datas.Add(e);
        }

        NetworkManager.Instance.GameNet.Send("receiveMailAward", kData);
    }
    /// <summary>
    /// 请求可转盘和可领取次数
    /// </summary>
    public void RequestActivity()
    {
        var kData = new IntData();

        kData.data = 1;

        NetworkManager.Instance.GameNet.Send("getActivity", kData);
    }
    #endregion

    #region 账户相关
    /// <summary>
    /// Assembles the bind request from values set earlier: mobile and SMS token from the account
    /// manager, uid and token from GamePlayer's static fields, plus the entered code. The reply
    /// goes to OnReceiveBindMobile.
    /// </summary>
    public void RequestBindMobileNum(string smsCode)
    {
        Debuger.Log("RequestBindMobileNum");
        var kData = new SmsRegisterData();
        kData.mobile = GamePlayer.Instance.GetAccountManager().MsgBindMobilenum;
        kData.smstoken = GamePlayer.Instance.GetAccountManager().MsgBindMobiletoken;
        kData.uid = GamePlayer.ClientUniqueUserId;
        kData.smsCode = smsCode;
        kData.token = GamePlayer.LoginToken;

        NetworkManager.Instance.GameNet.Send("smsRegister", kData);

    }

    /// <summary>
    /// Sends the Key stored by OnReceiveChangeMobileFirst together with the change mobile number,
    /// its SMS token, the login uid and token, and the entered code.
    /// </summary>
    public void ReqModifyMobilephoneNum(string vcode)
    {
        var kData = new SmsRegisterData();
        kData.mobile = GamePlayer.Instance.GetAccountManager().MsgChangeMobilenum;
        kData.smstoken = GamePlayer.Instance.GetAccountManager().MsgChangeMobiletoken;
        kData.uid = GamePlayer.ClientUniqueUserId;
        kData.token = GamePlayer.LoginToken;
        kData.key = GamePlayer.Instance.GetAccountManager().Key;
        kData.smsCode = vcode;
        NetworkManager.Instance.GameNet.Send("modifyPhone", kData);
    }

    /// <summary>
    /// Although named load, this sends unloadSkin, whose reply only applies updated items.
    /// </summary>
    public void ReqLoadEquip(int tempId)
    {
        var kData = new IntData();
        kData.data = tempId;
        NetworkManager.Instance.GameNet.Send("unloadSkin", kData);
    }

    public void ReqSignInfo(int id)
    {
        var kData = new IntData();
        kData.data = id;
        NetworkManager.Instance.GameNet.Send("getGameSign",kData);
    }
    //签一天
    public void ReqSign(int month, int day)
    {
        var kData = new DoubleIntData();
        kData.key = month;
        kData.value = day;
        NetworkManager.Instance.GameNet.Send("signIn",kData);
    }

    /// <summary>
    /// Make-up sign-in; OnSignResign decides from the returned month whether the day lands in the
    /// current or previous list.
    /// </summary>
    public void ReqResign(int month, int day)
    {
        var kData = new DoubleIntData();
        kData.key = month;
        kData.value = day;
        NetworkManager.Instance.GameNet.Send("fillSignIn", kData);
    }
    /// <summary>
    /// Box claim with the same month/day layout; OnGetSignBox files it by comparing the month.
    /// </summary>
    public void ReqSignBox(int month, int day)
    {
        var kData = new DoubleIntData();
        kData.key = month;
        kData.value = day;
        NetworkManager.Instance.GameNet.Send("getSignBox", kData);
    }
    #endregion

    #region 聊天

    /// <summary>
    /// 发送世界消息
    /// </summary>
    /// <param name="type"></param>
    /// <param name="uid"></param>
    /// <param name="name"></param>
    /// <param name="url"></param>
    /// <param name="msgType"></param>
    /// <param name="msg"></param>
    public void SendChatMessage(ChatType type, string uid, string name, string url, MsgType msgType, byte[] msg, int lv, int region)
    {
        var kData = new ChatData();
        kData.type = (int)type;
        kData.uid = uid;
        kData.name = name;
        kData.faceUrl = url;
        kData.msgType = (int)msgType;
        kData.msg = msg;
        kData.lv = lv;
        kData.region = region;
       
        if (type != ChatType.HornType)
        {
            NetworkManager.Instance.ChatNet.Send("chat", kData);
        }
        else
        {
            NetworkManager.Instance.GameNet.Send("chat", kData);
        }
    }

    /// <summary>
    /// 发送私聊消息
    /// </summary>
    /// <param name="type"></param>
    /// <param name="uid"></param>
    /// <param name="name"></param>
    /// <param name="url"></param>
    /// <param name="msgType"></param>
    /// <param name="msg"></param>
    public void SendPrivateChatMessage(ChatType type, string uid, string name, string url, MsgType msgType, byte[] msg, string toUid, int lv, int region)
    {
        var kData = new ChatData();
        kData.type = (int)type;
        kData.uid = uid;
        kData.name = name;
        kData.faceUrl = url;
        kData.msgType = (int)msgType;
        kData.msg = msg;
        kData.toUid = toUid;
        kData.lv = lv;
        kData.region = region;
        NetworkManager.Instance.ChatNet.Send("chat", kData);

    }
    /// <summary>
    /// 进入聊天服
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="sign"></param>
    public void IntoChatServer(string uid, string sign)
    {
        Debuger.Log("IntoChatServer");
        var kData = new DoubleStringData();
        kData.key = uid;
        kData.value = sign;
        NetworkManager.Instance.ChatNet.Send("intoChatServer", kData);
    }

    /// <summary>
    /// 获取聊天服房间列表
    /// </summary>
    public void GetChatRoomList()
    {
        var kData = new IntData();
        kData.data = 1;
        NetworkManager.Instance.GameNet.Send("chatRoomList", kData);
    }

    /// <summary>
    /// 切换聊天服房间
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="sign"></param>
    public void SwitchChatRoom(string uid, string sign)
    {
        var kdata = new DoubleStringData();
        kdata.key = uid;
        kdata.value = sign;
        NetworkManager.Instance.ChatNet.Send("switchChatRoom", kdata);
    }
    #endregion

    /// <summary>
    /// 请求自己的分享信息
    /// </summary>
    /// <param name="id"></param>
    public void ReqShareData(int id)
    {
        IntData data = new IntData();

        data.data = id;

        NetworkManager.Instance.GameNet.Send("getShareUrl", data);
    }
    #region 发送游戏内部房间的所有request
    /// <summary>
    /// Clears the payload list, then copies the invitees in order before sending.
    /// </summary>
    public void ReqInvitePlayer(List<string> inviteList)
    {
        var kData = new StringListData();
        kData.list.Clear();
        for (int i = 0; i < inviteList.Count;i++ )
        {
            kData.list.Add(inviteList[i]);
        }
        NetworkManager.Instance.GameNet.Send("invitePlayers", kData);

    }

    /// <summary>
    /// 请求解散房间 
    /// </summary>
    /// <param name="id"></param>
    public void ReqDissolutionRoom(string id)
    {
        var kData = new StringData();
        kData.data = id;
        NetworkManager.Instance.GameNet.Send("dissolveBattleRoom", kData);
    }

    /// <summary>
    /// The reply comes through cbOutRoom, where the local uid check picks the leave event.
    /// </summary>
    public void ReqLeaveRoom(string id)
    {
        var kData = new StringData();
        kData.data = id;

        NetworkManager.Instance.GameNet.Send("outRoom", kData);
    }

    public void ReqSureInvite(string id)
    {
        var kData = new StringData();
        kData.data = id;

        NetworkManager.Instance.GameNet.Send("acceptInvite", kData);
    }

    public void ReqJoinGameRoom(string roomId)
    {
        var kData = new StringData();
        kData.data = roomId;

        NetworkManager.Instance.GameNet.Send("sureJoinBattleRoom", kData);
    }

    public void ReqFriendList()
    {
        var kData = new IntData();

        kData.data = 1;

        NetworkManager.Instance.GameNet.Send("getBattleChar", kData);
    }

    public void ReqNearby()
    {
        var kData = new IntData();

        kData.data = 3;

        NetworkManager.Instance.GameNet.Send("getGeoChar", kData);
    }

    /// <summary>
    /// Room id goes in key and the removed player's id in value; the reply also goes through
    /// cbOutRoom.
    /// </summary>
    public void ReqOperation(string room,string playerId)
    {
        var kData = new DoubleStringData();
        kData.key = room;
        kData.value = playerId;
        NetworkManager.Instance.GameNet.Send("roomRemovePlayer", kData);

    }

    /// <summary>
    /// The reply cbOpenRoomSucc makes OnStartGame send the battle enter request.
    /// </summary>
    public void ReqStartGame()
    {
        var kData = new StringData();
        kData.data = "1";
        NetworkManager.Instance.GameNet.Send("startRoomBattle", kData);
    }

    /// <summary>
    /// 请求Battle房间列表
    /// </summary>
    public void ReqGameRoomList(int page)
    {
        IntData kData = new IntData();
        kData.data = page;
        NetworkManager.Instance.GameNet.Send("battleRoomList", kData);
    }

    /// <summary>
    /// 请求修改房间信息
    /// </summary>
    public void ReqChangeRoomData(string roomName, int roomType,int roomTime,string pass)
    {
        var kData = new RoomInfo();
        kData.roomName = roomName;
        kData.roomType = roomType;
        kData.roomTime = roomTime;
        kData.password = pass;
        NetworkManager.Instance.GameNet.Send("modifyRoomInfo", kData);
    }
    /// <summary>
    /// 请求转换师傅
    /// </summary>
    /// <param name="name"> 玩家昵称 </param>
    public void ReqTransferRoom(string name)
    {
        StringData kData = new StringData();
        kData.data = name;
        NetworkManager.Instance.GameNet.Send("transformRoomOwner", kData);
    }

    /// <summary>
    /// 请求房间信息
    /// </summary>
    public void ReqCheckRoomData()
    {
        var kData = new StringData();
        kData.data = "1";
        NetworkManager.Instance.GameNet.Send("getRoomInfo", kData);
    }

    /// <summary>
    /// The reply string decides the next step in OnGetJoinRoom, including a password prompt.
    /// </summary>
    public void ReqJoinRoom(string roomId)
    {
        var kData = new StringData();
        kData.data = roomId;
        NetworkManager.Instance.GameNet.Send("joinBattleRoom", kData);
    }

    /// <summary>
    /// Room id in key and password in value; the reply goes to OnGetVerificationPwd.
    /// </summary>
    public void ReqVerificationPwd(string roomId, string Pwd)
    {
        var kData = new DoubleStringData();
        kData.key = roomId;
        kData.value = Pwd;
        NetworkManager.Instance.GameNet.Send("verifyRoomPassword", kData);
    }
    #endregion
    #region 照片相关的
    
    /// <summary>
    /// The reply is checked against the local uid, so asking for one's own uid updates the self
    /// list and other uids fill the other-player list.
    /// </summary>
    public void RequestUserPhotoList(string uid)
    {
        StringData data = new StringData();
        data.data = uid;
        NetworkManager.Instance.GameNet.Send("getUserPhotoList", data);
    }

    public void ReqToggleUserHead(string id)
    {
        StringData data = new StringData();
        data.data = id;
        Debuger.Log("ReqToggleUserHead"+id);
        NetworkManager.Instance.GameNet.Send("toggleUserHead", data);
    }

    /// <summary>
    /// Like, unlike and browse all send the owner's player id in key and the image id in value.
    /// </summary>
    public void ReqLikePhoto(string playerId, string imgId)
    {
        DoubleStringData data = new DoubleStringData();
        data.key = playerId;
        data.value = imgId;
        NetworkManager.Instance.GameNet.Send("likesUserPhoto", data);
    }

    public void ReqCancelLikesPhoto(string playerId, string imgId)
    {
        DoubleStringData data = new DoubleStringData();
        data.key = playerId;
        data.value = imgId;
        NetworkManager.Instance.GameNet.Send("cancelLikesPhoto", data);
    }

    public void ReqBrowsePhoto(string playerId, string imgId)
    {
        DoubleStringData data = new DoubleStringData();
        data.key = playerId;
        data.value = imgId;
        NetworkManager.Instance.GameNet.Send("browseUserPhoto", data);
    }

    public void ReqGetDraw()
    {
        var kData = new IntData();
        kData.data = 1;
        NetworkManager.Instance.GameNet.Send("createAwardCode", kData);
    }
    #endregion
    #endregion

}
