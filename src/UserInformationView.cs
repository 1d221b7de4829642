/*
 * Shows another player's profile in five tabbed panels: home, photo album, game stats, equipped
 * skins and messages. Init builds the panels once from child paths, and logic events delivered as
 * netData objects refresh them. OnShow registers five event types and selects the home tab. The
 * UserInfor event stores the player's CharBaseData, which every panel reads, so most handlers
 * assume it has arrived. Button handlers send requests through the net logic or the photo manager,
 * while the AttentionAndBlack, UpdateGive and photo-list events update the labels in place. Three
 * nested IGroup classes are pooled row widgets: fan avatars, album thumbnails that call back into
 * SetPhoto, and skin items.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家信息界面
/// </summary>
public class UserInformationView : IView
{
    #region 玩家信息界面

    /// <summary>
    /// Clicking it runs OnBtnHideEvent, which unregisters events and frees skin snake resources
    /// before hiding; the back-key path in OnEscape only hides.
    /// </summary>
    private UIButton m_BtnHide;                     //返回

    /// <summary>
    /// The five tab toggles each have an onChange handler that ignores the toggle being switched
    /// off. For the toggle switched on, the handler hides every panel through SetEnable and then
    /// shows its own.
    /// </summary>
    private UIToggle m_TogHome;
    private UIToggle m_TogPhoto;
    private UIToggle m_TogGame;
    private UIToggle m_TogSkin;
    private UIToggle m_TogMessage;

    #region 他的主页

    //显示面板
    private GameObject m_HomePanel;
    //左侧
    private UITexture m_PlayerIcon;                 //玩家头像
    private UILabel m_LblGradeIcon;                 //等级
    private UILabel m_LblName;                      //玩家名
    private UILabel m_LblGrade;                     //玩家等级
    private UILabel m_LblPlace;                     //玩家地域
    private UILabel m_LblTroops;                    //部队名（工会）
    private UILabel m_LblSignature;                 //个性签名
    private UILabel m_LblCharm;                     //魅力值
    /// <summary>
    /// Opens the gift view through a Property event carrying the player's name.
    /// </summary>
    private UIButton m_BtnUnfold;                   //展开魅力值
    private UILabel m_LblFans;                      //粉丝
    /// <summary>
    /// Template that InitFans clones five times to build the top-fans avatar row.
    /// </summary>
    private GameObject m_TemplateFansIcon;          //粉丝模版
    /// <summary>
    /// Enabled only while the give list is non-empty; both UpdateHimHome and the UpdateGive handler
    /// keep it in step with that list.
    /// </summary>
    private UIButton m_BtnFans;                     //粉丝榜
    /// <summary>
    /// Which of the two child labels is enabled is the only record of the follow state.
    /// OnBtnAttentionEvent sends follow when m_LblAttention is enabled and unfollow otherwise. The
    /// AttentionAndBlack handler compares the server flag with m_LblAttentioned.enabled to decide
    /// whether to show a prompt.
    /// </summary>
    private UIButton m_BtnAttention;                //关注
    private UILabel m_LblAttentioned;               //取消关注
    private UILabel m_LblAttention;                 //关注
    private UIButton m_BtnWatchBattle;              //观战
    private UIButton m_BtnJoinBattle;               //参战
    private UIButton m_BtnPrivateChat;              //私聊
    /// <summary>
    /// Works like the follow button: m_LblBlack enabled means not blacklisted, so a click sends
    /// add-black, otherwise cancel-black. m_LblBlacked.enabled is the current state that the server
    /// flag is compared against.
    /// </summary>
    private UIButton m_BtnBlacklist;                //黑名单
    private UILabel m_LblBlack;                     //拉黑
    private UILabel m_LblBlacked;                   //取消拉黑

    //右侧
    private List<FansIcon> m_ListFans = new List<FansIcon>();

    #endregion
    #region 他的相册
    //显示面板
    private GameObject m_PhotoPanel;
    //UI组件
    private UIScrollView m_PhotoScroll;             //照片ScrollView
    /// <summary>
    /// Grid of thumbnail clones. Reposition and the scroll view's ResetPosition run after every
    /// rebuild in UpdatePhoto and whenever the photo tab opens.
    /// </summary>
    private UIGrid m_PhotoGrid;                     //照片列表
    private GameObject m_PhotoIconTemplate;         //照片模版
    /// <summary>
    /// Large preview scroll view; Init adds a SpringPanel to it, which pulls it back after each
    /// drag.
    /// </summary>
    private UIScrollView m_PhotoScrollView;         //缩略图ScrollView
    private UITexture m_PhotoTexture;               //缩略图
    /// <summary>
    /// Shown only when at least one photo exists; m_ObjLabel takes its place for an empty album.
    /// </summary>
    private GameObject m_ObjInfor;                  //排版信息
    /// <summary>
    /// Together with m_LblPages1, shows the 1-based position and "/total", for example "3" and
    /// "/7".
    /// </summary>
    private UILabel m_LblPages;
    private UILabel m_LblPages1;
    private UILabel m_LblLooked;
    private UILabel m_LblPraise;
    /// <summary>
    /// Lives on the praise label itself, so tapping the label likes or unlikes the current photo,
    /// depending on which praise sprite is enabled.
    /// </summary>
    private UIButton m_BtnPraise;
    /// <summary>
    /// Enabled when the current photo is not liked; m_SpPraise1 marks the liked state.
    /// OnBtnPraiseClick reads this flag to choose between like and cancel-like.
    /// </summary>
    private UISprite m_SpPraise;
    private UISprite m_SpPraise1;
    private UIButton m_BtnReport;
    private GameObject m_ObjLabel;

    /// <summary>
    /// Pool of thumbnail widgets. It grows to the largest album seen, and surplus entries are
    /// hidden rather than destroyed.
    /// </summary>
    private List<Photo> m_PhotoList;                //照片列表
    /// <summary>
    /// Index of the photo in the preview. OnShow resets it to 0, the UserPhotoList handler clamps
    /// it back to 0 when a new list is shorter, and SetPhoto replaces it on every thumbnail click.
    /// </summary>
    private int m_NowIndex;                         //缩略图下标
    /// <summary>
    /// Id of the photo in the preview, sent together with the player's cid in like, cancel-like and
    /// report requests.
    /// </summary>
    private string m_PhotoId;                       //Id
    /// <summary>
    /// OnDragEnd sets its target y to the drag-start position so the preview springs back.
    /// </summary>
    private SpringPanel m_SpringPanel;              //预览图移动动画

    #endregion

    #region 他的游戏

    //显示面板
    private GameObject m_GamePanel;

    /// <summary>
    /// Sub-tabs of the game panel; each one shows one of the three sub-panels and hides the other
    /// two.
    /// </summary>
    private UIToggle m_TogGameInformation;
    private UIToggle m_TogHonor;
    private UIToggle m_TogRecord;

    //游戏信息
    private GameObject m_GameInformation;
    //等级
    private UILabel m_LblGradeGame;                 //等级
    /// <summary>
    /// Always shows the localized caption followed by "-/-"; UpdateHimGame fills in no value.
    /// </summary>
    private UILabel m_LblEmpirical;                 //经验值
    private UILabel m_LblHistoryMax;                //历史最大长度
    private UILabel m_LblCrown;                     //冠军次数
    private UILabel m_LblKillNum;                   //杀敌人数
    private UILabel m_LblKillMax;                   //最大连杀
    private UILabel m_LblKills;                     //单局最高连杀
    //性别
    private UITexture m_PlayerIconGame;             //玩家头像
    private UILabel m_LblGradeGameIcon;             //等级
    private GameObject m_Man;
    private GameObject m_Woman;
    //段位
    private UILabel m_LblDuan;                      //当前段位
    /// <summary>
    /// Badge, rank and rank-number sprites taken from the rank table row for the best-score rank.
    /// The current-rank trio below uses the clamped current dan instead.
    /// </summary>
    private UISprite m_HistoryDuan;                 //历史段位勋章
    private UISprite m_HistoryDuan1;                //历史段位级别
    private UISprite m_HistoryDuan2;                //历史段位阶级
    private UILabel m_LblIntegral;                  //历史段位积分
    private UILabel m_LblRank;                      //历史段位排名
    private UISprite m_CurrentDuan;                 //当前段位勋章
    private UISprite m_CurrentDuan1;                //当前段位级别
    private UISprite m_CurrentDuan2;                //当前段位阶级
    private UILabel m_LblCurrentIntegral;           //当前段位积分
    private UILabel m_LblCurrentRank;               //当前段位排名

    //荣耀
    private GameObject m_Honor;

    //战绩
    private GameObject m_Record;

    #endregion

    #region 他的装扮

    //显示面板
    private GameObject m_SkinPanel;

    /// <summary>
    /// Shows the summed m_value of all listed skin items; the two rank labels show raw numbers from
    /// the player data.
    /// </summary>
    private UILabel m_LblValue;
    private UILabel m_LblLocalRank;
    private UILabel m_LblGlobalRank;
    /// <summary>
    /// Template that Updatedate clones into each category grid.
    /// </summary>
    private GameObject m_TemplateItem;

    private UIScrollView m_ScrollView;
    /// <summary>
    /// Table holding the six category sections. UpdatePosition repositions it after all the grids,
    /// once their contents are placed.
    /// </summary>
    private UITable m_TableEquip;
    /// <summary>
    /// Each grid sits under "Section/Scroll View/Grid", so Updatedate reaches the whole section
    /// through transform.parent.parent to hide or show it.
    /// </summary>
    private UIGrid m_Body;
    private UIGrid m_Suit;
    private UIGrid m_Pendant;
    private UIGrid m_Speedup;
    private UIGrid m_Ghost;
    private UIGrid m_Energy;

    /// <summary>
    /// Pooled item widgets per category, reused across refreshes. Only the body and suit lists are
    /// ticked by Update and have their snake resources released.
    /// </summary>
    private List<ItemSkin> m_ListBody = new List<ItemSkin>();
    private List<ItemSkin> m_ListSuit = new List<ItemSkin>();
    private List<ItemSkin> m_ListPendant = new List<ItemSkin>();
    private List<ItemSkin> m_ListSpeedup = new List<ItemSkin>();
    private List<ItemSkin> m_ListGhost = new List<ItemSkin>();
    private List<ItemSkin> m_ListEnergy = new List<ItemSkin>();

    /// <summary>
    /// Collection-value total. It is zeroed in OnShow and at the start of UpdateSkin, then
    /// increased inside GetSkinListBySubType.
    /// </summary>
    private int m_Value = 0;

    #endregion
    #region 他的消息
    //显示面板
    private GameObject m_MessagePanel;

    #endregion
    #endregion

    //角色基本信息
    public netData.CharBaseData m_CharBaseData;
    //魅力值
    private List<netData.giveUserData> m_GiveList;
    //照片数
    private int m_PhotoNum;
    //滑动起始position
    private float y;

    /// <summary>
    /// Runs once to set the view's layer and stack mode, cache every widget by its hierarchy path,
    /// and hook the click, change and drag handlers.
    /// </summary>
    protected override void Init()
    {
        m_Layer = UILayer.Layer1;
        m_StackMode = StackMode.OverMain;
        m_BtnHide = GetChild<UIButton>("Btn_Hide");
        EventDelegate.Add(m_BtnHide.onClick, OnBtnHideEvent);

        m_TogHome = GetChild<UIToggle>("Left/Grid/Home");
        EventDelegate.Add(m_TogHome.onChange, SelectHomeToggle);

        m_TogPhoto = GetChild<UIToggle>("Left/Grid/Photo");
        EventDelegate.Add(m_TogPhoto.onChange, SelectPhotoToggle);

        m_TogGame = GetChild<UIToggle>("Left/Grid/Game");
        EventDelegate.Add(m_TogGame.onChange, SelectGameToggle);

        m_TogSkin = GetChild<UIToggle>("Left/Grid/Skin");
        EventDelegate.Add(m_TogSkin.onChange, SelectSkinToggle);

        m_TogMessage = GetChild<UIToggle>("Left/Grid/Message");
        EventDelegate.Add(m_TogMessage.onChange, SelectMessageToggle);

        #region 他的主页

        // Each tab's panel lives under Left/Panel; SetEnable switches these five objects off
        // before a tab handler turns one back on.
        m_HomePanel = GetChild("Left/Panel/PanelHome");
        //获取组件
        m_PlayerIcon = UIHelper.GetChild<UITexture>(m_HomePanel, "PlayerIcon");
        m_LblGradeIcon = UIHelper.GetChild<UILabel>(m_HomePanel, "PlayerIcon/Lbl_Grade");
        m_LblName = UIHelper.GetChild<UILabel>(m_HomePanel, "Lbl_Name");
        m_LblGrade = UIHelper.GetChild<UILabel>(m_HomePanel, "Lbl_Grade");
        m_LblPlace = UIHelper.GetChild<UILabel>(m_HomePanel, "Lbl_Place");
        m_LblTroops = UIHelper.GetChild<UILabel>(m_HomePanel, "Lbl_Troops");
        m_LblSignature = UIHelper.GetChild<UILabel>(m_HomePanel, "Lbl_Signature");
        m_LblCharm = UIHelper.GetChild<UILabel>(m_HomePanel, "Lbl_Charm");
        m_BtnUnfold = UIHelper.GetChild<UIButton>(m_HomePanel, "Lbl_Charm/Btn_Unfold");
        EventDelegate.Add(m_BtnUnfold.onClick, OnBtnUnfoldEvent);

        m_LblFans = UIHelper.GetChild<UILabel>(m_HomePanel, "Lbl_Fans");
        m_TemplateFansIcon = UIHelper.GetChild(m_HomePanel, "Fans/FansIcon");
        m_BtnFans = UIHelper.GetChild<UIButton>(m_HomePanel, "Btn_Fans");
        EventDelegate.Add(m_BtnFans.onClick, OnBtnFansEvent);

        m_BtnAttention = UIHelper.GetChild<UIButton>(m_HomePanel, "Right/Btn_Attention");
        EventDelegate.Add(m_BtnAttention.onClick, OnBtnAttentionEvent);
        m_LblAttentioned = UIHelper.GetChild<UILabel>(m_HomePanel, "Right/Btn_Attention/Lbl_Attentioned");
        m_LblAttention = UIHelper.GetChild<UILabel>(m_HomePanel, "Right/Btn_Attention/Lbl_Attention");
        m_BtnWatchBattle = UIHelper.GetChild<UIButton>(m_HomePanel, "Right/Btn_WatchBattle");
        EventDelegate.Add(m_BtnWatchBattle.onClick, OnBtnWatchBattleEvent);
        m_BtnJoinBattle = UIHelper.GetChild<UIButton>(m_HomePanel, "Right/Btn_JoinBattle");
        EventDelegate.Add(m_BtnJoinBattle.onClick, OnBtnJoinBattleEvent);
        m_BtnPrivateChat = UIHelper.GetChild<UIButton>(m_HomePanel, "Right/Btn_PrivateChat");
        EventDelegate.Add(m_BtnPrivateChat.onClick, OnBtnPrivateChatEvent);
        m_BtnBlacklist = UIHelper.GetChild<UIButton>(m_HomePanel, "Right/Btn_Blacklist");
        EventDelegate.Add(m_BtnBlacklist.onClick, OnBtnBlacklistEvent);
        m_LblBlack = UIHelper.GetChild<UILabel>(m_HomePanel, "Right/Btn_Blacklist/Lbl_Black");
        m_LblBlacked = UIHelper.GetChild<UILabel>(m_HomePanel, "Right/Btn_Blacklist/Lbl_Blacked");

        #endregion

        #region 他的相册

        m_PhotoPanel = GetChild("Left/Panel/PanelPhoto");
        //初始化组件
        m_PhotoScroll = GetChild<UIScrollView>("Left/Panel/PanelPhoto/Scroll View");
        m_PhotoGrid = GetChild<UIGrid>("Left/Panel/PanelPhoto/Scroll View/Grid");
        m_PhotoIconTemplate = GetChild("Left/Panel/PanelPhoto/Scroll View/Grid/Photo");
        m_PhotoTexture = GetChild<UITexture>("Left/Panel/PanelPhoto/ScrollPhoto/Photo");
        m_PhotoScrollView = GetChild<UIScrollView>("Left/Panel/PanelPhoto/ScrollPhoto");
        m_ObjInfor = GetChild("Left/Panel/PanelPhoto/Panel/Infor");
        m_LblPages = GetChild<UILabel>("Left/Panel/PanelPhoto/Panel/Infor/Lbl_Pages");
        m_LblPages1 = GetChild<UILabel>("Left/Panel/PanelPhoto/Panel/Infor/Lbl_Pages/Label");
        m_LblLooked = GetChild<UILabel>("Left/Panel/PanelPhoto/Panel/Infor/Lbl_Looked");
        m_LblPraise = GetChild<UILabel>("Left/Panel/PanelPhoto/Panel/Infor/Lbl_Praise");
        // The praise label carries its own UIButton, so the whole label acts as the like button.
        m_BtnPraise = m_LblPraise.GetComponent<UIButton>();
        EventDelegate.Add(m_BtnPraise.onClick, OnBtnPraiseClick);
        m_SpPraise = GetChild<UISprite>("Left/Panel/PanelPhoto/Panel/Infor/Lbl_Praise/Sprite_Praise");
        m_SpPraise1 = GetChild<UISprite>("Left/Panel/PanelPhoto/Panel/Infor/Lbl_Praise/Sprite_Praise1");
        m_BtnReport = GetChild<UIButton>("Left/Panel/PanelPhoto/Panel/Infor/Btn_Report");
        EventDelegate.Add(m_BtnReport.onClick, OnBtnReportClick);
        m_ObjLabel = GetChild("Left/Panel/PanelPhoto/Panel/Label");
        //注册事件
        UIEventListener.Get(m_PhotoTexture.gameObject).onDragStart = OnDragStart;
        UIEventListener.Get(m_PhotoTexture.gameObject).onDragEnd = OnDragEnd;
        //初始化预览图移动动画
        m_SpringPanel = m_PhotoScrollView.gameObject.AddComponent<SpringPanel>();
        m_SpringPanel.target = m_PhotoScrollView.transform.localPosition;

        // Thumbnail pool starts empty; UpdatePhoto clones into it on demand.
        m_PhotoList = new List<Photo>();
        #endregion

        #region 他的游戏

        m_GamePanel = GetChild("Left/Panel/PanelGame");

        m_TogGameInformation = UIHelper.GetChild<UIToggle>(m_GamePanel, "BtnToggle/GameInformation");
        EventDelegate.Add(m_TogGameInformation.onChange, SelectGameInformationToggle);

        m_TogHonor = UIHelper.GetChild<UIToggle>(m_GamePanel, "BtnToggle/Honor");
        EventDelegate.Add(m_TogHonor.onChange, SelectHonorToggle);

        m_TogRecord = UIHelper.GetChild<UIToggle>(m_GamePanel, "BtnToggle/Record");
        EventDelegate.Add(m_TogRecord.onChange, SelectRecordToggle);

        m_GameInformation = UIHelper.GetChild(m_GamePanel, "Information/GameInformation");

        m_LblGradeGame = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Grade");
        m_LblEmpirical = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Empirical");
        m_LblHistoryMax = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_HistoryMax");
        m_LblCrown = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Crown");
        m_LblKillNum = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_KillNum");
        m_LblKillMax = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_KillMax");
        m_LblKills = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Kills");

        m_LblIntegral = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Integral");
        m_LblRank = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Rank");

        m_PlayerIconGame = UIHelper.GetChild<UITexture>(m_GamePanel, "Information/GameInformation/PlayerIcon");
        m_LblGradeGameIcon = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/PlayerIcon/Lbl_Grade");

        m_Woman = UIHelper.GetChild(m_GamePanel, "Information/GameInformation/Sex/Woman");
        m_Man = UIHelper.GetChild(m_GamePanel, "Information/GameInformation/Sex/Man");

        m_LblDuan = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Duan");

        m_HistoryDuan = UIHelper.GetChild<UISprite>(m_GamePanel, "Information/GameInformation/HistoryDuan");
        m_HistoryDuan1 = UIHelper.GetChild<UISprite>(m_GamePanel, "Information/GameInformation/HistoryDuan/Sp_Duan1");
        m_HistoryDuan2 = UIHelper.GetChild<UISprite>(m_GamePanel, "Information/GameInformation/HistoryDuan/Sp_Duan2");
        m_LblIntegral = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Integral");
        m_LblRank = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_Rank");

        m_CurrentDuan = UIHelper.GetChild<UISprite>(m_GamePanel, "Information/GameInformation/CurrentDuan");
        m_CurrentDuan1 = UIHelper.GetChild<UISprite>(m_GamePanel, "Information/GameInformation/CurrentDuan/Sp_Duan1");
        m_CurrentDuan2 = UIHelper.GetChild<UISprite>(m_GamePanel, "Information/GameInformation/CurrentDuan/Sp_Duan2");
        m_LblCurrentIntegral = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_CurrentIntegral");
        m_LblCurrentRank = UIHelper.GetChild<UILabel>(m_GamePanel, "Information/GameInformation/Lbl_CurrentRank");

        m_Honor = UIHelper.GetChild(m_GamePanel, "Information/Honor");

        m_Record = UIHelper.GetChild(m_GamePanel, "Information/Record");

        #endregion

        #region 他的装扮

        m_SkinPanel = GetChild("Left/Panel/PanelSkin");

        m_LblValue = UIHelper.GetChild<UILabel>(m_SkinPanel, "Lbl_Value");
        m_LblLocalRank = UIHelper.GetChild<UILabel>(m_SkinPanel, "Lbl_LocalRank");
        m_LblGlobalRank = UIHelper.GetChild<UILabel>(m_SkinPanel, "Lbl_GlobalRank");
        m_TemplateItem = UIHelper.GetChild(m_SkinPanel, "Item");

        m_ScrollView = UIHelper.GetChild<UIScrollView>(m_SkinPanel, "Scroll View");
        m_TableEquip = UIHelper.GetChild<UITable>(m_SkinPanel, "Scroll View/Equip");
        m_Body = UIHelper.GetChild<UIGrid>(m_SkinPanel, "Scroll View/Equip/Body/Scroll View/Grid");
        m_Suit = UIHelper.GetChild<UIGrid>(m_SkinPanel, "Scroll View/Equip/Suit/Scroll View/Grid");
        m_Pendant = UIHelper.GetChild<UIGrid>(m_SkinPanel, "Scroll View/Equip/Pendant/Scroll View/Grid");
        m_Speedup = UIHelper.GetChild<UIGrid>(m_SkinPanel, "Scroll View/Equip/Speedup/Scroll View/Grid");
        m_Ghost = UIHelper.GetChild<UIGrid>(m_SkinPanel, "Scroll View/Equip/Ghost/Scroll View/Grid");
        m_Energy = UIHelper.GetChild<UIGrid>(m_SkinPanel, "Scroll View/Equip/Energy/Scroll View/Grid");

        #endregion

        m_MessagePanel = GetChild("Left/Panel/PanelMessage");

        // Creates the five fan avatars up front so that UpdateHimHome and the UpdateGive handler
        // can index m_ListFans by position.
        InitFans();
    }

    protected override void OnShow()
    {
        // Resets the collection-value total that GetSkinListBySubType accumulates. UpdateSkin
        // also clears it before each pass.
        m_Value = 0;
        // If the home toggle was off, setting it fires its onChange. SelectHomeToggle then shows
        // the home panel and calls UpdateHimHome, which reads m_CharBaseData and m_GiveList.
        m_TogHome.value = true;
        // Set on every show; OnBtnHideEvent and OnBtnRollBackEvent set it back to false.
        base.NeedUpdate = true;
        // Starts the album at the first photo and blanks the preview so an earlier player's photo
        // is not left on screen.
        m_NowIndex = 0;
        m_PhotoTexture.mainTexture = null;
        m_PhotoTexture.material = null;

        // Registered on every show; RemoveLogicEventListener undoes all five when the hide button
        // is used.
        AddLogicEventListener(LogicEventType.AttentionAndBlack);
        AddLogicEventListener(LogicEventType.UserInfor);
        AddLogicEventListener(LogicEventType.UpdateGive);
        AddLogicEventListener(LogicEventType.UserPhotoList);
        AddLogicEventListener(LogicEventType.OtherPhotosUpdate);
    }

    #region 装扮
    /// <summary>
    /// Runs through the "pressExpPotion" real-time timer started in SelectSkinToggle. It
    /// repositions every category grid and then the outer table. It destroys the timer at the end,
    /// so the repeating timer does its work a single time.
    /// </summary>
    private void UpdatePosition()
    {
        m_Body.Reposition();
        m_Suit.Reposition();
        m_Pendant.Reposition();
        m_Speedup.Reposition();
        m_Energy.Reposition();
        m_Ghost.Reposition();
        m_TableEquip.Reposition();
        TimerManager.Instance.Destroy("pressExpPotion");
    }

    /// <summary>
    /// Ticks only body and suit items, the same two categories whose snake resources
    /// DeleteStoreSnake releases.
    /// </summary>
    public override void Update()
    {
        //部分动态装扮在界面刷新的时候动态更新
        for (int i = 0; i < m_ListBody.Count; i++)
        {
            m_ListBody[i].UpdateSkin();
        }
        for (int i = 0; i < m_ListSuit.Count; i++)
        {
            m_ListSuit[i].UpdateSkin();
        }
    }

    #endregion

    /// <summary>
    /// Handles the five registered event types; each branch casts EventObject[0] to the netData
    /// type for that event.
    /// </summary>
    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.AttentionAndBlack)
        {
            netData.SocialOperate data = package.EventObject[0] as netData.SocialOperate;
            // Social replies about any other cid are ignored.
            if (data.cid == m_CharBaseData.cid)
            {
                #region 二次弹出提示
                //二次弹出提示：点击关注/取消关注、拉黑/取消拉黑，判断网络返回协议中的标志位(防止重复点击出现频繁提示)
                if (data.isConcern != m_LblAttentioned.enabled)
                {
                    // Example: the viewer is not following yet, so m_LblAttentioned is disabled,
                    // and the reply has isConcern true. The flags differ, so Prompt1 shows and the
                    // labels below switch. A repeat of the same reply finds them equal and shows
                    // nothing.
                    if (data.isConcern)
                    {
                        //关注成功
                        PopUIManager.Instance.ShowFloat("Prompt1");
                    }
                    else
                    {
                        //取消关注成功
                        PopUIManager.Instance.ShowFloat("Prompt2");
                    }
                }

                if (data.isBlack != m_LblBlacked.enabled)
                {
                    if (data.isBlack)
                    {
                        //拉黑成功
                        PopUIManager.Instance.ShowFloat("Prompt3");
                    }
                    else if (!data.isBlack)
                    {
                        //取消拉黑成功
                        PopUIManager.Instance.ShowFloat("Prompt4");
                    }
                }
                #endregion
                #region 处理协议
                // The labels are synced only after both comparisons above, because those
                // comparisons read the old label state.
                if (data.isConcern)
                {
                    m_LblAttention.enabled = false;
                    m_LblAttentioned.enabled = true;
                }
                else
                {
                    m_LblAttention.enabled = true;
                    m_LblAttentioned.enabled = false;
                }

                if (data.isBlack)
                {
                    m_LblBlack.enabled = false;
                    m_LblBlacked.enabled = true;
                }
                else
                {
                    m_LblBlack.enabled = true;
                    m_LblBlacked.enabled = false;
                }
                #endregion
            }
        }
        else if (package.EventType == LogicEventType.UserInfor)
        {
            // Replaces the whole player record and refreshes only the home page; the other tabs
            // reread the record when selected.
            m_CharBaseData = package.EventObject[0] as netData.CharBaseData;
            m_GiveList = m_CharBaseData.giveList;
            UpdateHimHome();
        }
        else if (package.EventType == LogicEventType.UpdateGive)
        {
            netData.GiveData data = package.EventObject[0] as netData.GiveData;
            m_LblCharm.text = data.charm.ToString();
            m_LblFans.text = data.gives.ToString();
            m_GiveList = data.givesList;
            // Keeps the cached record in step so later UpdateHimHome calls show the new charm and
            // fan count.
            m_CharBaseData.charm = data.charm;
            // The cached fan count never decreases here: fansNum 10 with gives 8 keeps 10, and
            // gives 12 makes it 12. The label above still shows data.gives as sent.
            m_CharBaseData.fansNum = data.gives > m_CharBaseData.fansNum ? data.gives : m_CharBaseData.fansNum;
            // Only the first givesList.Count avatars are refreshed; the remaining slots keep
            // whatever they showed before.
            for (int i = 0; i < data.givesList.Count; i++)
            {
                //更新消费者排行榜头像
                m_ListFans[i].Update(data.givesList[i]);
            }
            if (data.givesList.Count > 0)
            {
                m_BtnFans.enabled = true;
            }
            else
            {
                m_BtnFans.enabled = false;
            }
        }
        else if (package.EventType == LogicEventType.UserPhotoList)
        {
            // Rebuilds the thumbnails from the photo manager's list of this player's photos.
            UpdatePhoto(GamePlayer.Instance.GetPlayerPhotosManger().OthersPhotoList);
            if (GamePlayer.Instance.GetPlayerPhotosManger().OthersPhotoList.Count != 0)
            {
                // Clamp example: if index 4 was previewed and the new list holds 3 photos, the
                // preview restarts at index 0.
                if (m_NowIndex >= GamePlayer.Instance.GetPlayerPhotosManger().OthersPhotoList.Count)
                {
                    m_NowIndex = 0;
                }
                // Simulating a thumbnail click fills the preview and the info labels through
                // SetPhoto.
                m_PhotoList[m_NowIndex].ClickPhoto();
            }
        }
        else if (package.EventType == LogicEventType.OtherPhotosUpdate)
        {
            // Rebuilds the thumbnails and reselects the photo at m_NowIndex, so the preview shows
            // the updated counts.
            UpdatePhoto(GamePlayer.Instance.GetPlayerPhotosManger().OthersPhotoList);
            m_PhotoList[m_NowIndex].ClickPhoto();
        }
    }

    /// <summary>
    /// Mirrors the five registrations made in OnShow.
    /// </summary>
    private void RemoveLogicEventListener()
    {
        RemoveLogicEventListener(LogicEventType.AttentionAndBlack);
        RemoveLogicEventListener(LogicEventType.UserInfor);
        RemoveLogicEventListener(LogicEventType.UpdateGive);
        RemoveLogicEventListener(LogicEventType.UserPhotoList);
        RemoveLogicEventListener(LogicEventType.OtherPhotosUpdate);
    }

    /// <summary>
    /// Refreshes the home, skin and game panels from m_CharBaseData, in that order.
    /// </summary>
    private void UpdateHimSelf()
    {
        UpdateHimHome();
        UpdateSkin();
        UpdateHimGame();
    }

    private void SelectHomeToggle()
    {
        // In a toggle group, onChange also fires for the toggle being switched off, and
        // UIToggle.current is that toggle. Returning here limits the panel work to the toggle that
        // was turned on; the other tab handlers use the same guard.
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_HomePanel.SetActive(true);
        UpdateHimHome();
    }

    private void SelectPhotoToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_PhotoPanel.SetActive(true);
        // Requests the album for this player's cid. The thumbnails are rebuilt when a
        // UserPhotoList event arrives, so the reposition below applies only to thumbnails already
        // present.
        GamePlayer.Instance.GetPlayerPhotosManger().GetOtherPlayerPhotos(m_CharBaseData.cid);
        m_PhotoGrid.Reposition();
        m_PhotoScroll.ResetPosition();
    }

    private void SelectGameToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_GamePanel.SetActive(true);
        // Fills the game stats first, then selects the information sub-tab; if that toggle was
        // off, its onChange shows the information sub-panel.
        UpdateHimGame();
        m_TogGameInformation.value = true;
    }

    private void SelectSkinToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_SkinPanel.SetActive(true);
        // Rebuilds all six categories now and defers the layout pass to UpdatePosition through a
        // timer with a 0.001 s interval. UpdatePosition destroys that timer after its first run.
        UpdateSkin();
        //延时重排,清除装扮滑动条
        TimerManager.Instance.AddRealTimerRepeat("pressExpPotion", 0.001f, UpdatePosition);

        m_ScrollView.ResetPosition();
    }

    private void SelectMessageToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_MessagePanel.SetActive(true);
    }

    /// <summary>
    /// Hides all five tab panels; every tab handler calls this before activating its own panel.
    /// </summary>
    private void SetEnable()
    {
        m_HomePanel.SetActive(false);
        m_PhotoPanel.SetActive(false);
        m_GamePanel.SetActive(false);
        m_SkinPanel.SetActive(false);
        m_MessagePanel.SetActive(false);
    }

    /// <summary>
    /// 安桌返回键响应
    /// </summary>
    public override EscapeState OnEscape()
    {
        // Only hides the view; unlike OnBtnHideEvent, it does not call RemoveLogicEventListener or
        // DeleteStoreSnake.
        Hide();
        return EscapeState.Hide;
    }

    /// <summary>
    /// 隐藏UI界面
    /// </summary>
    private void OnBtnHideEvent()
    {
        //清除监听事件
        RemoveLogicEventListener();
        //清除贪吃蛇资源
        DeleteStoreSnake();
        // Cleared after the listeners and snake resources are released and before hiding; OnShow
        // sets it again.
        NeedUpdate = false;
        Hide();
    }

    private void OnBtnRollBackEvent()
    {
        // Same teardown as OnBtnHideEvent, then hides through OnEscape.
        RemoveLogicEventListener();
        DeleteStoreSnake();
        NeedUpdate = false;
        OnEscape();
    }

    private void DeleteStoreSnake()
    {
        // Releases snake resources for body and suit items only; the other categories are never
        // asked.
        for (int i = 0; i < m_ListBody.Count; i++)
        {
            m_ListBody[i].DeleteStoreSnake();
        }
        for (int i = 0; i < m_ListSuit.Count; i++)
        {
            m_ListSuit[i].DeleteStoreSnake();
        }
    }

    #region 主页

    private void UpdateHimHome()
    {
        // Fills the first m_GiveList.Count avatars with givers and resets the rest to the
        // placeholder. For example, two givers fill slots 0 and 1 and reset slots 2 to 4.
        for (int i = 0; i < m_GiveList.Count; i++)
        {
            m_ListFans[i].Update(m_GiveList[i]);
        }
        for (int i = m_GiveList.Count; i < m_ListFans.Count; i++)
        {
            m_ListFans[i].Updatedate();
        }
        UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, m_CharBaseData.iconUrl);
        m_LblGradeIcon.text = m_CharBaseData.lv.ToString();
        m_LblName.text = m_CharBaseData.name;
        m_LblGrade.text = UIHelper.GetLanguageText("Grade", "   " + m_CharBaseData.lv.ToString());
        // Region 0 shows the localized unknown-area text; any other id is looked up as a province
        // name.
        if (m_CharBaseData.region == 0)
        {
            m_LblPlace.text = UIHelper.GetLanguageText("UnknownArea");
        }
        else
        {
            //只显示省
            m_LblPlace.text = DataManager.Instance.ProvincialContainer.GetProvinceById(m_CharBaseData.region);
        }
        // An empty team name or signature falls back to a localized default text.
        if (m_CharBaseData.teamName == string.Empty)
        {
            m_LblTroops.text = UIHelper.GetLanguageText("NotAvailable");
        }
        else
        {
            m_LblTroops.text = m_CharBaseData.teamName;
        }
        if (m_CharBaseData.sign == string.Empty)
        {
            m_LblSignature.text = UIHelper.GetLanguageText("DefaultSignature");
        }
        else
        {
            m_LblSignature.text = m_CharBaseData.sign;
        }
        m_LblCharm.text = m_CharBaseData.charm.ToString();
        m_LblFans.text = m_CharBaseData.fansNum.ToString();
        // The fans button responds only while someone has given; OnBtnFansEvent checks the count
        // again on click.
        if (m_GiveList.Count > 0)
        {
            m_BtnFans.enabled = true;
        }
        else
        {
            m_BtnFans.enabled = false;
        }
        // The label states set here are what the follow and blacklist click handlers read.
        if (m_CharBaseData.isConcern)
        {
            m_LblAttention.enabled = false;
            m_LblAttentioned.enabled = true;
        }
        else
        {
            m_LblAttention.enabled = true;
            m_LblAttentioned.enabled = false;
        }
        if (m_CharBaseData.isBlack)
        {
            m_LblBlacked.enabled = true;
            m_LblBlack.enabled = false;
        }
        else
        {
            m_LblBlacked.enabled = false;
            m_LblBlack.enabled = true;
        }
    }

    /// <summary>
    /// 初始化粉丝头像
    /// </summary>
    private void InitFans()
    {
        // Clones only while fewer than five exist, so a second call reuses the widgets. Every slot
        // is reset to the placeholder with its "No" label shown.
        for (int i = 0; i < 5; i++)
        {
            if (m_ListFans.Count < 5)
            {
                FansIcon fansIcon = CloneGroup<FansIcon>(m_TemplateFansIcon);
                m_ListFans.Add(fansIcon);
            }
            m_ListFans[i].Updatedate();
        }
    }

    /// <summary>
    /// 展开魅力值
    /// </summary>
    private void OnBtnUnfoldEvent()
    {
        // Forces PresentView to receive a Property event carrying this view and the player's name.
        LogicEventDispatcher.Instance.SendLogicEventForce<PresentView>(LogicEventType.Property, this, m_CharBaseData.name);
    }

    /// <summary>
    /// 关注/取消关注
    /// </summary>
    private void OnBtnAttentionEvent()
    {
        // An enabled follow label means the player is not followed yet. The labels are not changed
        // here, only in the AttentionAndBlack handler.
        if (m_LblAttention.enabled)
        {
            //关注
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendAddAttention(m_CharBaseData.cid);
        }
        else
        {
            //取消关注
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendCancelAttention(m_CharBaseData.cid);
        }
    }

    /// <summary>
    /// 进入粉丝排行榜界面
    /// </summary>
    private void OnBtnFansEvent()
    {
        if (m_GiveList.Count > 0)
        {
            // Requests the give list from index 0 for this cid, then opens the fans ranking view
            // with the same cid.
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendGetGiveList(m_CharBaseData.cid, 0);
            LogicEventDispatcher.Instance.SendLogicEventForce<FansRankView>(LogicEventType.FansRank, m_CharBaseData.cid);
        }
    }

    /// <summary>
    /// 进入观战界面
    /// </summary>
    private void OnBtnWatchBattleEvent()
    {
        Debuger.Log("OnBtnWatchBattleEvent");
        // Stores the watched cid in CommonDefine before sending the watch request.
        CommonDefine.WatchId = m_CharBaseData.cid;
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqWatchBattle(m_CharBaseData.cid);
    }

    /// <summary>
    /// 进入参战界面
    /// </summary>
    private void OnBtnJoinBattleEvent()
    {
        Debuger.Log("OnBtnJoinBattleEvent");
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqEnterBattle(m_CharBaseData.cid);
    }

    /// <summary>
    /// 进入私聊
    /// </summary>
    private void OnBtnPrivateChatEvent()
    {
        // Hides this view first, which unregisters its events and frees skin resources.
        // m_CharBaseData is still set afterwards and is passed to the chat view.
        OnBtnHideEvent();
        LogicEventDispatcher.Instance.SendLogicEventForce<ChatView>(LogicEventType.ChatPrivate, m_CharBaseData);
    }

    /// <summary>
    /// 拉黑/取消拉黑
    /// </summary>
    private void OnBtnBlacklistEvent()
    {
        if (m_LblBlack.enabled)
        {
            //拉黑
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendAddBlack(m_CharBaseData.cid);
        }
        else
        {
            //取消拉黑
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendCancelBlack(m_CharBaseData.cid);
        }
    }

    #endregion

    #region 相册

    /// <summary>
    /// 开始拖动
    /// </summary>
    private void OnDragStart(GameObject obj)
    {
        // Remembers the preview's y at drag start and disables the preview's TweenPosition while
        // dragging; OnDragEnd re-enables it.
        y = m_PhotoScrollView.transform.localPosition.y;
        m_PhotoTexture.GetComponent<TweenPosition>().enabled = false;
    }

    /// <summary>
    /// 松手后预览图的移动事件
    /// </summary>
    /// <param name="obj"></param>
    private void OnDragEnd(GameObject obj)
    {
        // Compares the end y with the start y. Ending above 127 after moving up, or below -225
        // after moving down, sets the drag effect to None; for example, start 100 and end 150
        // takes the first branch. In every case the spring target y is reset to the start y and
        // the spring is enabled, so the preview returns to where the drag began.
        float currentY = m_PhotoScrollView.transform.localPosition.y;
        if (currentY > 127 && currentY - y > 0)
        {
            m_PhotoScrollView.dragEffect = UIScrollView.DragEffect.None;
        }
        else if (currentY < -225 && currentY - y < 0)
        {
            m_PhotoScrollView.dragEffect = UIScrollView.DragEffect.None;
        }

        m_SpringPanel.target.y = y;
        m_SpringPanel.enabled = true;
        m_PhotoTexture.GetComponent<TweenPosition>().enabled = true;
    }

    /// <summary>
    /// 更新照片列表
    /// </summary>
    private void UpdatePhoto(List<netData.PhotoData> data)
    {
        // Stored for the "/total" page label that SetPhoto writes.
        m_PhotoNum = data.Count;
        for (int i = 0; i < data.Count; i++)
        {
            // Grows the pool by one clone per pass until it matches the photo count. For example,
            // with 3 widgets and 5 photos, clones are added on passes 0 and 1, and all five
            // widgets are then updated by index.
            if (m_PhotoList.Count < data.Count)
            {
                Photo photo = CloneGroup<Photo>(this, m_PhotoIconTemplate);
                m_PhotoList.Add(photo);
            }
            m_PhotoList[i].Update(i, data[i]);
        }
        // Surplus widgets are hidden, not destroyed: 5 widgets and 2 photos hides indices 2 to 4.
        for (int i = data.Count; i < m_PhotoList.Count; i++)
        {
            m_PhotoList[i].Hide();
        }
        m_PhotoGrid.Reposition();
        m_PhotoScroll.ResetPosition();
        // An empty album shows m_ObjLabel instead of the info panel and clears the preview
        // texture.
        if (data.Count > 0)
        {
            m_ObjLabel.SetActive(false);
            m_ObjInfor.SetActive(true);
        }
        else
        {
            m_ObjLabel.SetActive(true);
            m_ObjInfor.SetActive(false);
            m_PhotoTexture.mainTexture = null;
            m_PhotoTexture.material = null;
        }
    }

    /// <summary>
    /// 更新预览图
    /// </summary>
    public void SetPhoto(int index, string id, string url, bool isLike, int looked, int praise)
    {
        //更新照片框状态
        if (m_NowIndex != -1 && m_NowIndex != index)
        {
            // Called on the previously selected thumbnail when a different one is clicked.
            m_PhotoList[m_NowIndex].SetPhotoBg();
        }
        //更新预览图
        UIHelper.SetSquarePhotoByUrl(m_PhotoTexture, url);
        // This becomes the selected photo: later photo-list events reclick this index, and the
        // like and report buttons send m_PhotoId.
        m_NowIndex = index;
        m_PhotoId = id;
        //更新照片信息
        if (isLike)
        {
            // A liked photo shows m_SpPraise1; m_SpPraise stays enabled only for unliked photos,
            // which is the flag OnBtnPraiseClick reads.
            m_SpPraise.enabled = false;
            m_SpPraise1.enabled = true;
        }
        else
        {
            m_SpPraise.enabled = true;
            m_SpPraise1.enabled = false;
        }
        // Pages are 1-based: index 0 of 4 photos shows "1" and "/4".
        m_LblPages.text = (index + 1).ToString();
        m_LblPages1.text = "/" + m_PhotoNum.ToString();
        m_LblLooked.text = looked.ToString();
        m_LblPraise.text = praise.ToString();
    }

    /// <summary>
    /// 点赞/取消点赞
    /// </summary>
    private void OnBtnPraiseClick()
    {
        Debuger.Log("OnBtnPraiseClick");
        // The sprites are not changed here; they change only when SetPhoto runs again with new
        // photo data.
        if (m_SpPraise.enabled)
        {
            //点赞
            GamePlayer.Instance.GetPlayerPhotosManger().RequestLikePhoto(m_CharBaseData.cid, m_PhotoId);
        }
        else
        {
            //取消点赞
            GamePlayer.Instance.GetPlayerPhotosManger().RequestCancelLikesPhoto(m_CharBaseData.cid, m_PhotoId);
        }
    }

    /// <summary>
    /// 举报违规照片
    /// </summary>
    private void OnBtnReportClick()
    {
        Debuger.Log("OnBtnReportClick");
        // Reports the photo currently in the preview, identified by this player's cid and
        // m_PhotoId.
        GamePlayer.Instance.GetPlayerPhotosManger().ReportPhoto(m_CharBaseData.cid, m_PhotoId);
    }

    #endregion

    #region 游戏

    /// <summary>
    /// Fills the information sub-panel from m_CharBaseData; most labels are a localized caption
    /// followed by the raw value.
    /// </summary>
    private void UpdateHimGame()
    {
        //头像
        UIHelper.SetRoundPhotoByUrl(m_PlayerIconGame, m_CharBaseData.iconUrl);
        //等级
        m_LblGradeGame.text = UIHelper.GetLanguageText("Grade", ":   " + m_CharBaseData.lv.ToString());
        //经验值
        m_LblEmpirical.text = UIHelper.GetLanguageText("Empirical") + "-/-";
        //历史最大长度
        m_LblHistoryMax.text = UIHelper.GetLanguageText("HistoryMax") + m_CharBaseData.maxLen
            + UIHelper.GetLanguageText("Meter");
        //冠军次数
        m_LblCrown.text = UIHelper.GetLanguageText("Crown") + m_CharBaseData.winNum;
        //杀敌数
        m_LblKillNum.text = UIHelper.GetLanguageText("KillsNum") + m_CharBaseData.killNum;
        //最大连杀
        m_LblKillMax.text = UIHelper.GetLanguageText("KillMax") + m_CharBaseData.maxKill;
        //单局最高连杀
        m_LblKills.text = UIHelper.GetLanguageText("Kills") + m_CharBaseData.maxCombo;
        //等级
        m_LblGradeGameIcon.text = m_CharBaseData.lv.ToString();
        //当前段位
        m_LblDuan.text = DataManager.Instance.RankDescContainer.GetDuan(m_CharBaseData.dan);
        //历史段位
        int rankingId = DataManager.Instance.RankDescContainer.GetDan(m_CharBaseData.maxScore);
        // rankingId comes from GetDan applied to maxScore, so the history badge derives from the
        // best score, while the current badge below uses dan directly. Each GetData call repeats
        // the lookup to fetch one sprite field.
        m_HistoryDuan.spriteName = DataManager.Instance.RankDescContainer.GetData(rankingId).m_badge;
        m_HistoryDuan1.spriteName = DataManager.Instance.RankDescContainer.GetData(rankingId).m_rank;
        m_HistoryDuan2.spriteName = DataManager.Instance.RankDescContainer.GetData(rankingId).m_rankNumber;
        //历史段位积分
        m_LblIntegral.text = UIHelper.GetLanguageText("Integral") + m_CharBaseData.maxScore;
        //历史段位排名
        if (m_CharBaseData.maxRank > 0)
        {
            // A positive rank shows its number; 0 or a negative value shows the localized
            // "NotRanked" text in the same format.
            m_LblRank.text = UIHelper.GetLanguageText("RankDuan", m_CharBaseData.maxRank);
        }
        else
        {
            m_LblRank.text = UIHelper.GetLanguageText("RankDuan", UIHelper.GetLanguageText("NotRanked"));
        }
        //当前段位
        int dan;
        // Clamps the current dan to 0..25 before the table lookup: dan -1 uses 0, dan 30 uses 25,
        // and dan 12 stays 12. The Lbl_Duan text above uses the unclamped dan.
        if (m_CharBaseData.dan <= 0)
        {
            dan = 0;
        }
        else if (m_CharBaseData.dan > 25)
        {
            dan = 25;
        }
        else
        {
            dan = m_CharBaseData.dan;
        }
        m_CurrentDuan.spriteName = DataManager.Instance.RankDescContainer.GetData(dan).m_badge;
        m_CurrentDuan1.spriteName = DataManager.Instance.RankDescContainer.GetData(dan).m_rank;
        m_CurrentDuan2.spriteName = DataManager.Instance.RankDescContainer.GetData(dan).m_rankNumber;
        //当前段位积分
        m_LblCurrentIntegral.text = UIHelper.GetLanguageText("Integral") + m_CharBaseData.score;
        //当前段位排名
        if (m_CharBaseData.danRank > 0)
        {
            m_LblCurrentRank.text = UIHelper.GetLanguageText("RankDuan", m_CharBaseData.danRank);
        }
        else
        {
            m_LblCurrentRank.text = UIHelper.GetLanguageText("RankDuan", UIHelper.GetLanguageText("NotRanked"));
        }
        //性别
        if (m_CharBaseData.sex == 0)
        {
            // Sex 0 hides both icons, 1 shows the man icon, and any other value shows the woman
            // icon.
            m_Man.SetActive(false);
            m_Woman.SetActive(false);
        }
        else if (m_CharBaseData.sex == 1)
        {
            m_Man.SetActive(true);
            m_Woman.SetActive(false);
        }
        else
        {
            m_Man.SetActive(false);
            m_Woman.SetActive(true);
        }
    }

    private void SelectGameInformationToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        // After any sub-tab handler runs, exactly one of the three sub-panels is active.
        m_GameInformation.SetActive(true);
        m_Honor.SetActive(false);
        m_Record.SetActive(false);
    }

    private void SelectHonorToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        m_GameInformation.SetActive(false);
        m_Honor.SetActive(true);
        m_Record.SetActive(false);
    }

    private void SelectRecordToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        m_GameInformation.SetActive(false);
        m_Honor.SetActive(false);
        m_Record.SetActive(true);
    }

    #endregion

    #region 装扮

    private void UpdateSkin()
    {
        m_Value = 0;


        // The loop runs i from 1 to 6 and calls the categories in this order: body (sub-type 1),
        // pendant (3), speed-up (4), ghost (5), energy (6), suit (0). Sub-type 2 is never listed.
        // The total in m_Value is a sum, so the order does not change it.
        for (int i = 1; i < 7; i++)
        {
            if (i == 1)
            {
                UpdateBody(1);
            }
            else if (i == 2)
            {
                UpdatePendann(3);
            }
            else if (i == 3)
            {
                UpdateSpeedup(4);
            }
            else if (i == 4)
            {
                UpdateGhost(5);
            }
            else if (i == 5)
            {
                UpdateEnergy(6);
            }
            else if (i == 6)
            {
                UpdateSuit(0);
            }
        }

        // m_Value holds what GetSkinListBySubType has summed during this pass.
        m_LblValue.text = UIHelper.GetLanguageText("SkinValue") + m_Value.ToString();
        // The regional and global ranks are shown raw, with no "not ranked" substitute.
        m_LblLocalRank.text = UIHelper.GetLanguageText("LocalRank") + m_CharBaseData.regionRank.ToString();
        m_LblGlobalRank.text = UIHelper.GetLanguageText("GlobalRank") + m_CharBaseData.globalRank.ToString();
    }

    /// <summary>
    /// Looks up each owned item's description by tempId and keeps those with the given sub-type and
    /// main type 1 or 2. For example, of two owned sub-type 3 items with main types 1 and 4, only
    /// the first is returned and counted. Each call adds the kept items' values to m_Value.
    /// </summary>
    public List<ItemDesc> GetSkinListBySubType(int subTyp)
    {
        var skinList = new List<ItemDesc>();
        foreach (var playerItem in m_CharBaseData.itemList)
        {
            var itemDesc = DataManager.Instance.ItemDescContainer.GetItemData(playerItem.tempId);
            if (itemDesc.m_subType == subTyp)
            {
                if (itemDesc.m_mainType == 1 || itemDesc.m_mainType == 2)
                {
                    skinList.Add(itemDesc);
                    // Collection value is the running total of every item counted by any sub-type
                    // call since m_Value was last zeroed. UpdateSkin zeroes it before each pass, so
                    // for example two items worth 100 and 50 show 150 after every pass.
                    m_Value += itemDesc.m_value;
                }
            }

        }
        return skinList;
    }

    private void UpdateBody(int subTyp)
    {
        // Body and suit clear their old widgets by hiding them and releasing snake resources; the
        // other categories only hide them. Body fetches its list before clearing and suit after,
        // but the fetch reads only item data, so both orders give the same list.
        var skinList = GetSkinListBySubType(subTyp);

        //清除之前资源
        for (int i = 0; i < m_ListBody.Count; i++)
        {
            m_ListBody[i].Hide();
            m_ListBody[i].DeleteStoreSnake();
        }
        //更新
        Updatedate(skinList, m_Body.transform, m_ListBody, StoreToggle.Skin);
    }

    private void UpdateSuit(int subTyp)
    {
        //清除之前资源
        for (int i = 0; i < m_ListSuit.Count; i++)
        {
            m_ListSuit[i].Hide();
            m_ListSuit[i].DeleteStoreSnake();
        }

        var skinList = GetSkinListBySubType(subTyp);
        //更新
        Updatedate(skinList, m_Suit.transform, m_ListSuit, StoreToggle.Suit);
    }

    private void UpdatePendann(int subTyp)
    {
        for (int i = 0; i < m_ListPendant.Count; i++)
        {
            m_ListPendant[i].Hide();
        }

        var skinList = GetSkinListBySubType(subTyp);

        Updatedate(skinList, m_Pendant.transform, m_ListPendant, StoreToggle.Pendant);
    }

    private void UpdateSpeedup(int subTyp)
    {
        for (int i = 0; i < m_ListSpeedup.Count; i++)
        {
            m_ListSpeedup[i].Hide();
        }
        var skinList = GetSkinListBySubType(subTyp);
        Updatedate(skinList, m_Speedup.transform, m_ListSpeedup, StoreToggle.Quicken);
    }

    private void UpdateGhost(int subTyp)
    {
        for (int i = 0; i < m_ListGhost.Count; i++)
        {
            m_ListGhost[i].Hide();
        }
        var skinList = GetSkinListBySubType(subTyp);

        Updatedate(skinList, m_Ghost.transform, m_ListGhost, StoreToggle.Shadow);
    }

    private void UpdateEnergy(int subTyp)
    {
        for (int i = 0; i < m_ListEnergy.Count; i++)
        {
            m_ListEnergy[i].Hide();
        }

        var skinList = GetSkinListBySubType(subTyp);

        Updatedate(skinList, m_Energy.transform, m_ListEnergy, StoreToggle.Energy);
    }

    void Updatedate(List<ItemDesc> m_skin, Transform transform, List<ItemSkin> list, StoreToggle toggle)
    {
        // The section is hidden when the category has no items or when the store table row for
        // this toggle does not have m_open equal to 1. The items below are updated in either case.
        if (m_skin.Count == 0 || DataManager.Instance.StoreDescContainer.GetData((int)toggle).m_open != 1)
        {
            transform.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            transform.parent.parent.gameObject.SetActive(true);
        }

        for (int i = 0; i < m_skin.Count; i++)
        {
            // Same grow-on-demand pool as UpdatePhoto, with new clones parented under this grid.
            // Widgets past the new count stay hidden from the caller's clear loop.
            if (list.Count < m_skin.Count)
            {
                ItemSkin imm = CloneGroup<ItemSkin>(m_TemplateItem);
                imm.SetTransform(transform);
                list.Add(imm);
            }
            // ItemSkin.Update activates its widget, so only the first m_skin.Count entries become
            // visible.
            list[i].Update(m_skin[i], this);
        }
        // transform.parent is the category's scroll view; resetting it scrolls the refilled list
        // back to its start.
        transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }
    #endregion

    /// <summary>
    /// 粉丝
    /// </summary>
    private class FansIcon : IGroup
    {
        /// <summary>
        /// The texture on the cloned object itself shows the giver's avatar; the Lbl_No label is
        /// shown for empty slots.
        /// </summary>
        private UITexture m_FansIcon;
        private UILabel m_No;
        private UIButton m_BtnFansIcon;

        /// <summary>
        /// Cid of the giver in this slot, sent with the profile request on click.
        /// </summary>
        private string m_Cid;

        public FansIcon()
        {
        }

        protected override void Init()
        {
            m_FansIcon = m_UIGameObj.GetComponent<UITexture>();
            m_No = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_No");
            m_BtnFansIcon = m_UIGameObj.GetComponent<UIButton>();
            EventDelegate.Add(m_BtnFansIcon.onClick, OnBtnFansIconEvent);
        }

        /// <summary>
        /// Fills the slot: hides the placeholder label, stores the giver's cid and loads the
        /// giver's round avatar.
        /// </summary>
        public void Update(netData.giveUserData data)
        {
            m_No.enabled = false;
            m_Cid = data.cid;
            UIHelper.SetRoundPhotoByUrl(m_FansIcon, data.iconUrl);
        }

        /// <summary>
        /// Resets the slot to empty. Clearing the texture also makes clicks do nothing, because
        /// OnBtnFansIconEvent requires a texture.
        /// </summary>
        public void Updatedate()
        {
            m_UIGameObj.SetActive(true);
            m_No.enabled = true;
            m_FansIcon.mainTexture = null;
            m_FansIcon.material = null;
        }

        private void OnBtnFansIconEvent()
        {
            // Requests a profile only for a slot with a texture whose cid is not the local
            // player's.
            if (m_FansIcon.mainTexture != null && m_Cid != GamePlayer.Instance.Cid)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
            }
        }
    }

    /// <summary>
    /// 照片
    /// </summary>
    private class Photo : IGroup
    {
        private UITexture m_PhotoTextureIcon;
        private UISprite m_PhotoBg;

        /// <summary>
        /// The owning view, taken from the container passed to Init; it provides SetPhoto and the
        /// player's cid.
        /// </summary>
        private UserInformationView m_Parent;

        private int m_Index;
        private string m_Id;
        private string m_Url;
        private int m_Looked;
        private int m_Praise;
        private bool m_IsPraised;
        /// <summary>
        /// Whether the viewer has browsed this photo; only an unbrowsed photo sends a browse
        /// request when clicked.
        /// </summary>
        private bool m_IsLoooked;

        public Photo()
        {
        }

        protected override void Init(IControlContiner ownerContainer)
        {
            m_Parent = ownerContainer as UserInformationView;
            m_PhotoTextureIcon = m_UIGameObj.GetComponent<UITexture>();
            m_PhotoBg = UIHelper.GetChild<UISprite>(m_UIGameObj, "Bg");
            UIEventListener.Get(m_PhotoBg.gameObject).onClick = OnPhotoClick;
        }

        public void Update(int index, netData.PhotoData data)
        {
            m_Index = index;
            // Names the game object by its index, for example "0" or "1", matching its position in
            // m_PhotoList.
            m_UIGameObj.name = index.ToString();
            m_Id = data.id;
            m_Url = data.url;
            m_IsLoooked = data.isBrowse;
            m_IsPraised = data.isLike;
            m_Looked = data.browses;
            m_Praise = data.likes;
            Show();
            //更新照片
            UIHelper.SetSquarePhotoByUrl(m_PhotoTextureIcon, data.url);
        }

        /// <summary>
        /// Lets the view select a thumbnail from code, running the same path as a tap.
        /// </summary>
        public void ClickPhoto()
        {
            OnPhotoClick(m_UIGameObj);
        }

        public void SetPhotoBg()
        {

        }

        private void OnPhotoClick(GameObject obj)
        {
            // The browse request does not touch the stored counts; SetPhoto receives the m_Looked
            // value stored by the last Update.
            if (!m_IsLoooked)
            {
                GamePlayer.Instance.GetPlayerPhotosManger().RequestBrowsePhoto(m_Parent.m_CharBaseData.cid, m_Id);
            }

            m_Parent.SetPhoto(m_Index, m_Id, m_Url, m_IsPraised, m_Looked, m_Praise);
        }
    }

    /// <summary>
    /// 装扮
    /// </summary>
    private class ItemSkin : IGroup
    {
        private UILabel m_LblName;
        private UISprite m_SpSkin;
        private UISprite m_IconTexture;

        private UILabel m_LblLimitTime;
        private UILabel m_LblLimitSkin;

        private int m_Id;

        /// <summary>
        /// Snake animation object. UpdateSkin ticks it and DeleteStoreSnake releases it; both skip
        /// when it is null.
        /// </summary>
        private StoreSnake m_StoreSnake;

        public ItemSkin()
        {
        }

        protected override void Init()
        {
            m_LblName = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Name");
            m_SpSkin = UIHelper.GetChild<UISprite>(m_UIGameObj, "Sp_Skin");
            UIEventListener.Get(m_SpSkin.gameObject).onClick = OnItemSkinClick;
            m_IconTexture = UIHelper.GetChild<UISprite>(m_UIGameObj, "SkinTexture");
            UIEventListener.Get(m_IconTexture.gameObject).onClick = OnItemSkinClick;

            m_LblLimitSkin = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_LimitSkin");
            m_LblLimitTime = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_LimitTime");
        }

        public void SetTransform(Transform trans)
        {
            // Reparents the clone under a category grid so the grid lays it out.
            m_UIGameObj.transform.parent = trans;
        }

        public void Update(ItemDesc desc, UserInformationView parent)
        {
            m_Id = desc.m_id;
            m_UIGameObj.SetActive(true);
            m_LblName.text = desc.m_name;

            // attrType 1 marks a time-limited item, which shows the limit labels; every other item
            // hides them.
            if (desc.m_attrType != 1)
            {
                m_LblLimitSkin.enabled = false;
                m_LblLimitTime.enabled = false;

            }
            else
            {
                m_LblLimitSkin.enabled = true;

                var data = GamePlayer.Instance.GetItemManager().GetItemByTempId(desc.m_id);
                // The time label shows only if the local item manager holds this template id;
                // otherwise the elapsed time counts as 0.
                m_LblLimitTime.enabled = data != null;
                long nowTime = CommonHelper.ServerTimestamp;
                long itemusetime = data != null ? nowTime - data.CreatTime : 0;
                // A negative elapsed time, meaning a creation time later than the server time,
                // returns early and skips the icon setup below.
                if (itemusetime < 0)
                {
                    return;
                }
                var itemtiem = CommonHelper.GetTimeSeconds(itemusetime);
                // m_attrValue is taken as hours: usedTime is that duration in seconds, and
                // leftTime is what remains after the converted elapsed time.
                var usedTime = desc.m_attrValue * 3600;
                var leftTime = usedTime - itemtiem;
                if (leftTime < 0)
                {
                    Debuger.LogWarning("The UseTime is :" + leftTime);
                }
                // HH counts total hours, not hours within a day. For example, m_attrValue 2 with
                // 600 s elapsed gives leftTime 6600, so HH 1 and MM 50 show through UseTime2.
                // m_attrValue 48 with 3600 s elapsed gives leftTime 169200 and DD 1 through
                // UseTime4.
                var DD = (int)leftTime / 86400;
                var HH = (int)leftTime / 3600;
                var MM = (int)leftTime % 3600 / 60;
                if (desc.m_attrValue > 24)
                {
                    //使用时间 DD天
                    m_LblLimitTime.text = UIHelper.GetLanguageText("UseTime4", DD);

                }
                else if (desc.m_attrValue <= 24 && desc.m_attrValue > 0)
                {
                    //使用时间 HH时MM分
                    m_LblLimitTime.text = UIHelper.GetLanguageText("UseTime2", HH, MM);
                }
                else if (desc.m_attrValue <= 0 && HH <= 0 && MM > 0)
                {
                    //使用时间 MM分
                    m_LblLimitTime.text = UIHelper.GetLanguageText("UseTime3", MM);
                }
            }

            // Main type 2 and body skins (main type 1, sub-type 1) use the icon sprite named by
            // item id. Main type 1 with sub-type 3 uses the skin sprite named by m_resCode.
            // Anything else uses the skin sprite named by id.
            if (desc.m_mainType == 2)
            {
                m_SpSkin.gameObject.SetActive(false);
                m_IconTexture.gameObject.SetActive(true);
                m_IconTexture.spriteName = desc.m_id.ToString();
            }
            else if (desc.m_mainType == 1 && desc.m_subType == 1)
            {
                m_SpSkin.gameObject.SetActive(false);
                m_IconTexture.gameObject.SetActive(true);
                m_IconTexture.spriteName = desc.m_id.ToString();
            }
            else if (desc.m_mainType == 1 && desc.m_subType == 3)
            {
                m_SpSkin.gameObject.SetActive(true);
                m_IconTexture.gameObject.SetActive(false);
                m_SpSkin.spriteName = desc.m_resCode;
            }
            else
            {
                m_SpSkin.gameObject.SetActive(true);
                m_SpSkin.spriteName = desc.m_id.ToString();
                m_IconTexture.gameObject.SetActive(false);
            }
            // Resizes the icon sprite to its native size even when the skin sprite is the one
            // shown.
            m_IconTexture.MakePixelPerfect();
        }

        /// <summary>
        /// 点击显示物品名称
        /// </summary>
        private void OnItemSkinClick(GameObject obj)
        {
            // Shows the item tip for this item id.
            UIHelper.ShowTipByAward(m_Id, 0L, true);
        }

        #region 贪吃蛇动画
        public void UpdateSkin()
        {
            // Called from the view's Update for body and suit items; does nothing when no snake is
            // set.
            if (m_StoreSnake != null)
            {
                m_StoreSnake.Update();
            }
        }

        //贪吃蛇动画资源释放
        public void DeleteStoreSnake()
        {
            if (m_StoreSnake != null)
            {
                // Nulled after Dispose, so a second call and later UpdateSkin calls skip it.
                m_StoreSnake.Dispose();
                m_StoreSnake = null;
            }
        }
        #endregion
    }
}
