/*
 * Drives the player's own profile window, built on the NGUI widget set, with five tabs for home,
 * photos, game statistics, skins and messages, plus pop-ups for adding a photo and choosing a head
 * image. Init looks up every widget by hierarchy path and wires the handlers, and OnShow opens the
 * home tab and subscribes to the logic events that later refresh parts of the window. Each tab
 * toggle hides all panels, shows its own, refreshes it from GamePlayer or DataManager data, and
 * commits any pending signature edit. Repeated rows use small nested group classes, cloned from a
 * hidden template on first need and reused afterwards. Rows call back into this view to open
 * pop-ups, change the selected photo or clear the head highlight.
 */
using UnityEngine;
using System.Collections.Generic;
using netData;
using System;


/// <summary>
/// Widget fields are assigned once in Init; the group lists grow on demand and keep their clones
/// for reuse, so later refreshes hide surplus entries instead of destroying them.
/// </summary>
public class PersonalInformationView : IView
{
    #region Property
    private UIButton m_BtnHide;
    
    #endregion

    #region Left
    private UIToggle m_TogHome;
    private UIToggle m_TogPhoto;
    private UIToggle m_TogGame;
    private UIToggle m_TogSkin;
    private UIToggle m_TogMessage;
    #endregion

    #region HomeProperty
    private GameObject m_HomePanel;
    private UITexture m_PlayerIcon;
    private UILabel m_LblGradeIcon;
    private UILabel m_LblName;
    private UILabel m_LblGrade;
    private UILabel m_LblPlace;
    private UILabel m_LblTroops;
    private UILabel m_LblSignature;
    private UIInput m_BtnSignature;
    private UIButton m_BtnSubmit;
    private UILabel m_LblCharm;
    private UILabel m_LblFans;
    private GameObject m_TemplateFansIcon;
    private UIButton m_BtnFans;
    /// <summary>
    /// Filled with five clones by InitFans; UpdateHome indexes into it by position.
    /// </summary>
    private List<FansIcon> m_ListFans = new List<FansIcon>();
    #endregion

    #region PhotoProperty
    private GameObject m_PhotoPanel;
    private UIScrollView m_PhotoScroll;
    private UIGrid m_PhotoGrid;
    private GameObject m_PhotoIconTemplate;
    private UIScrollView m_PhotoScrollView;
    private UITexture m_PhotoTexture;
    private GameObject m_ObjInfor;
    private UILabel m_LblPages;
    private UILabel m_LblPages1;
    private UILabel m_LblLooked;
    private UILabel m_LblPraise;
    private UIButton m_BtnDelete;
    private GameObject m_ObjLabel;
    /// <summary>
    /// Holds one widget per photo plus a trailing "add photo" widget, marked by its m_IsLast flag.
    /// </summary>
    private List<Photo> m_PhotoList;
    /// <summary>
    /// Index of the photo shown in the large view; -1 means no photo has been selected yet.
    /// </summary>
    private int m_NowIndex = -1;
    /// <summary>
    /// Id of the photo shown in the large view, passed to the delete request; cleared on every
    /// OnShow.
    /// </summary>
    private string m_PhotoId;
    /// <summary>
    /// Vertical local position of the large photo scroll view when a drag starts, used as the
    /// spring-back target when it ends.
    /// </summary>
    private float y;
    private SpringPanel m_SpringPanel;
    #endregion
    #region GameProperty
    private GameObject m_GamePanel;
    private UIToggle m_TogGameInformation;
    private UIToggle m_TogHonor;
    private UIToggle m_TogRecord;
    private GameObject m_GameInformation;
    private UILabel m_LblGradeGame;
    private UILabel m_LblEmpirical;
    private UILabel m_LblHistoryMax;
    private UILabel m_LblCrown;
    private UILabel m_LblKillNum;
    private UILabel m_LblKillMax;
    private UILabel m_LblKills;
    private UITexture m_PlayerIconGame;
    private UILabel m_LblGradeGameIcon;
    private GameObject m_Man;
    private GameObject m_Woman;
    private UILabel m_LblDuan;
    private UISprite m_HistoryDuan;
    private UISprite m_HistoryDuan1;
    private UISprite m_HistoryDuan2;
    private UILabel m_LblIntegral;
    private UILabel m_LblRank;
    private UISprite m_CurrentDuan;
    private UISprite m_CurrentDuan1;
    private UISprite m_CurrentDuan2;
    private UILabel m_LblCurrentIntegral;
    private UILabel m_LblCurrentRank;
    private GameObject m_Honor;
    private GameObject m_Record;
    #endregion
    #region SkinProperty
    private GameObject m_SkinPanel;
    private UILabel m_LblValue;
    private UILabel m_LblLocalRank;
    private UILabel m_LblGlobalRank;
    private GameObject m_TemplateItem;
    private UIScrollView m_ScrollView;
    private UITable m_TableEquip;
    private UIGrid m_Body;
    private UIGrid m_Suit;
    private UIGrid m_Pendant;
    private UIGrid m_Speedup;
    private UIGrid m_Ghost;
    private UIGrid m_Energy;
    /// <summary>
    /// Pooled skin rows per equipment category; Update and DeleteStoreSnake only walk the body and
    /// suit lists.
    /// </summary>
    private List<ItemSkin> m_ListBody = new List<ItemSkin>();
    private List<ItemSkin> m_ListSuit = new List<ItemSkin>();
    private List<ItemSkin> m_ListPendant = new List<ItemSkin>();
    private List<ItemSkin> m_ListSpeedup = new List<ItemSkin>();
    private List<ItemSkin> m_ListGhost = new List<ItemSkin>();
    private List<ItemSkin> m_ListEnergy = new List<ItemSkin>();
    #endregion
    #region MessageProperty
    private GameObject m_MessagePanel;
    #endregion

    /// <summary>
    /// Public because the Photo and PhotoIcon rows open this pop-up from their own click handlers.
    /// </summary>
    public GameObject m_ObjAddPhoto;
    private UIButton m_BtnFromCamera;
    private UIButton m_BtnFromAlbum;
    private UIButton m_AddPhotoBtnHide;

    private GameObject m_ObjSetHeadPhoto;
    private UIToggle m_TogMyHead;
    private UIToggle m_TogHeadFrame;
    private UIButton m_SetHeadPhotoBtnHide;

    private GameObject m_ObjMyHead;
    private UIGrid m_ClassicsGrid;
    private GameObject m_ClassicsTemplate;
    /// <summary>
    /// Pooled rows for the built-in head images in the head picker.
    /// </summary>
    private List<ClassicsIcon> m_ClassicsList = new List<ClassicsIcon>();
    private UIGrid m_PhotoIconGrid;
    private GameObject m_PhotoTemplate;
    /// <summary>
    /// Pooled rows for the player's own photos in the head picker, including a trailing "add photo"
    /// row.
    /// </summary>
    private List<PhotoIcon> m_PhotoIconList = new List<PhotoIcon>();

    #region InitView
    /// <summary>
    /// Resolves every widget by path and attaches handlers, so the scene hierarchy must match these
    /// path strings or GetChild fails here. The view goes on Layer1 and stacks over the main view.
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

        m_HomePanel = GetChild("Left/Panel/PanelHome");
     
        m_PlayerIcon = m_HomePanel.GetChild<UITexture>("PlayerIcon");
        // Clicking the avatar on the home tab opens the head-image picker.
        UIEventListener.Get(m_PlayerIcon.gameObject).onClick = OnClickHead;
        m_LblGradeIcon = m_HomePanel.GetChild<UILabel>("PlayerIcon/Lbl_Grade");
        m_LblName = m_HomePanel.GetChild<UILabel>("Lbl_Name");
        m_LblGrade = m_HomePanel.GetChild<UILabel>("Lbl_Grade");
        m_LblPlace = m_HomePanel.GetChild<UILabel>("Lbl_Place");
        m_LblTroops = m_HomePanel.GetChild<UILabel>("Lbl_Troops");
        m_BtnSignature = m_HomePanel.GetChild<UIInput>("Btn_Signature");
        // Tapping the signature input reveals the submit button, and OnBtnSubmitEvent uses that
        // button's active state as its "edit pending" flag.
        UIEventListener.Get(m_BtnSignature.gameObject).onClick = OnBtnSignatureClick;
        m_LblSignature = m_HomePanel.GetChild<UILabel>("Btn_Signature/Lbl_Signature");
        m_BtnSubmit = GetChild<UIButton>("Btn_Submit");
        EventDelegate.Add(m_BtnSubmit.onClick, OnBtnSubmitEvent);
        m_LblCharm = m_HomePanel.GetChild<UILabel>("Lbl_Charm");
        m_LblFans = m_HomePanel.GetChild<UILabel>("Lbl_Fans");
        m_TemplateFansIcon = m_HomePanel.GetChild("Fans/FansIcon");
        m_BtnFans = m_HomePanel.GetChild<UIButton>("Btn_Fans");
        EventDelegate.Add(m_BtnFans.onClick, OnBtnFansEvent);
       
        m_PhotoPanel = GetChild("Left/Panel/PanelPhoto");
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
        m_BtnDelete = GetChild<UIButton>("Left/Panel/PanelPhoto/Panel/Infor/Btn_Delete");
        EventDelegate.Add(m_BtnDelete.onClick, OnBtnDeleteClick);
        m_ObjLabel = GetChild("Left/Panel/PanelPhoto/Panel/Label");
        // Drag start and end on the large photo record the start position and then spring the
        // scroll view back to it.
        UIEventListener.Get(m_PhotoTexture.gameObject).onDragStart = OnDragStart;
        UIEventListener.Get(m_PhotoTexture.gameObject).onDragEnd = OnDragEnd;
        // The SpringPanel is added once here and is re-aimed and re-enabled at the end of every
        // drag.
        m_SpringPanel = m_PhotoScrollView.gameObject.AddComponent<SpringPanel>();
        m_SpringPanel.target = m_PhotoScrollView.transform.localPosition;
        m_PhotoList = new List<Photo>();

        m_GamePanel = GetChild("Left/Panel/PanelGame");
        m_TogGameInformation = m_GamePanel.GetChild<UIToggle>("BtnToggle/GameInformation");
        EventDelegate.Add(m_TogGameInformation.onChange, SelectGameInformationToggle);
        m_TogHonor = m_GamePanel.GetChild<UIToggle>("BtnToggle/Honor");
        EventDelegate.Add(m_TogHonor.onChange, SelectHonorToggle);
        m_TogRecord = m_GamePanel.GetChild<UIToggle>("BtnToggle/Record");
        EventDelegate.Add(m_TogRecord.onChange, SelectRecordToggle);
        m_GameInformation = m_GamePanel.GetChild("Information/GameInformation");
        m_LblGradeGame = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_Grade");
        m_LblEmpirical = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_Empirical");
        m_LblHistoryMax = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_HistoryMax");
        m_LblCrown = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_Crown");
        m_LblKillNum = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_KillNum");
        m_LblKillMax = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_KillMax");
        m_LblKills = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_Kills");
        m_PlayerIconGame = m_GamePanel.GetChild<UITexture>("Information/GameInformation/PlayerIcon");
        m_LblGradeGameIcon = m_GamePanel.GetChild<UILabel>("Information/GameInformation/PlayerIcon/Lbl_Grade");
        m_Woman = m_GamePanel.GetChild("Information/GameInformation/Sex/Woman");
        m_Man = m_GamePanel.GetChild("Information/GameInformation/Sex/Man");
        m_LblDuan = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_Duan");
        m_HistoryDuan = m_GamePanel.GetChild<UISprite>("Information/GameInformation/HistoryDuan");
        m_HistoryDuan1 = m_GamePanel.GetChild<UISprite>("Information/GameInformation/HistoryDuan/Sp_Duan1");
        m_HistoryDuan2 = m_GamePanel.GetChild<UISprite>("Information/GameInformation/HistoryDuan/Sp_Duan2");
        m_LblIntegral = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_Integral");
        m_LblRank = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_Rank");
        m_CurrentDuan = m_GamePanel.GetChild<UISprite>("Information/GameInformation/CurrentDuan");
        m_CurrentDuan1 = m_GamePanel.GetChild<UISprite>("Information/GameInformation/CurrentDuan/Sp_Duan1");
        m_CurrentDuan2 = m_GamePanel.GetChild<UISprite>("Information/GameInformation/CurrentDuan/Sp_Duan2");
        m_LblCurrentIntegral = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_CurrentIntegral");
        m_LblCurrentRank = m_GamePanel.GetChild<UILabel>("Information/GameInformation/Lbl_CurrentRank");
        m_Honor = m_GamePanel.GetChild("Information/Honor");
        m_Record = m_GamePanel.GetChild("Information/Record");

        m_SkinPanel = GetChild("Left/Panel/PanelSkin");
        m_LblValue = m_SkinPanel.GetChild<UILabel>("Lbl_Value");
        m_LblLocalRank = m_SkinPanel.GetChild<UILabel>("Lbl_LocalRank");
        m_LblGlobalRank = m_SkinPanel.GetChild<UILabel>("Lbl_GlobalRank");
        m_TemplateItem = m_SkinPanel.GetChild("Item");
        m_ScrollView = m_SkinPanel.GetChild<UIScrollView>("Scroll View");
        m_TableEquip = m_SkinPanel.GetChild<UITable>("Scroll View/Equip");
        m_Body = m_SkinPanel.GetChild<UIGrid>("Scroll View/Equip/Body/Scroll View/Grid");
        m_Suit = m_SkinPanel.GetChild<UIGrid>("Scroll View/Equip/Suit/Scroll View/Grid");
        m_Pendant = m_SkinPanel.GetChild<UIGrid>("Scroll View/Equip/Pendant/Scroll View/Grid");
        m_Speedup = m_SkinPanel.GetChild<UIGrid>("Scroll View/Equip/Speedup/Scroll View/Grid");
        m_Ghost = m_SkinPanel.GetChild<UIGrid>("Scroll View/Equip/Ghost/Scroll View/Grid");
        m_Energy = m_SkinPanel.GetChild<UIGrid>("Scroll View/Equip/Energy/Scroll View/Grid");

        m_MessagePanel = GetChild("Left/Panel/PanelMessage");

        m_ObjAddPhoto = GetChild("AddPhoto");
        m_AddPhotoBtnHide = GetChild<UIButton>("AddPhoto/Btn_Hide");
        EventDelegate.Add(m_AddPhotoBtnHide.onClick, OnAddPhotoBtnHideClick);
        m_BtnFromCamera = GetChild<UIButton>("AddPhoto/Btn_FromCamera");
        EventDelegate.Add(m_BtnFromCamera.onClick, OnBtnFromCameraClick);
        m_BtnFromAlbum = GetChild<UIButton>("AddPhoto/Btn_FromAlbum");
        EventDelegate.Add(m_BtnFromAlbum.onClick, OnBtnFromAlbumClick);

        m_ObjSetHeadPhoto = GetChild("SetHeadPhoto");
        m_TogMyHead = GetChild<UIToggle>("SetHeadPhoto/Panel/Grid/MyHead");
        EventDelegate.Add(m_TogMyHead.onChange, SelectMyHeadToggle);
        m_TogHeadFrame = GetChild<UIToggle>("SetHeadPhoto/Panel/Grid/HeadFrame");
        EventDelegate.Add(m_TogHeadFrame.onChange, SelectHeadFrameToggle);
        m_SetHeadPhotoBtnHide = GetChild<UIButton>("SetHeadPhoto/Panel/Btn_Hide");
        EventDelegate.Add(m_SetHeadPhotoBtnHide.onClick, OnSetHeadPhotoBtnHideClick);

        m_ObjMyHead = GetChild("SetHeadPhoto/Panel/MyHead");
        m_ClassicsGrid = GetChild<UIGrid>("SetHeadPhoto/Panel/MyHead/Classics/Grid");
        m_ClassicsTemplate = GetChild("SetHeadPhoto/Panel/MyHead/Classics/Grid/Icon");
        m_PhotoIconGrid = GetChild<UIGrid>("SetHeadPhoto/Panel/MyHead/Photo/Grid");
        m_PhotoTemplate = GetChild("SetHeadPhoto/Panel/MyHead/Photo/Grid/Icon");
        // Creates the five fan placeholder icons now, so UpdateHome can index them from the first
        // show.
        InitFans();
    }

    /// <summary>
    /// Opens the head picker on the "my head" tab and fills it right away, without waiting on a
    /// toggle change.
    /// </summary>
    private void OnClickHead(GameObject go)
    {
        m_ObjSetHeadPhoto.SetActive(true);
        m_TogMyHead.value = true;
        UpdateMyHead();
    }



    /// <summary>
    /// Each time the window opens it selects the home tab, refreshes it, and blanks the large photo
    /// so no stale image shows before the photo tab reloads. It then subscribes to the events
    /// handled in OnReceiveLogicEvent.
    /// </summary>
    protected override void OnShow()
    {
        NeedUpdate = true;
        m_TogHome.value = true;
        UpdateHome();
        m_PhotoId = null;
        m_PhotoTexture.mainTexture = null;
        m_PhotoTexture.material = null;

        AddLogicEventListener(LogicEventType.UpdateGive);
        AddLogicEventListener(LogicEventType.RefreshPhotos);
        AddLogicEventListener(LogicEventType.UserPhotoList);
        AddLogicEventListener(LogicEventType.PlayerChangeHeadImg);
        AddLogicEventListener(LogicEventType.ItemList_Update);
    }
    #endregion
    #region Update

    /// <summary>
    /// Routes subscribed logic events to the matching refresh: fan changes update the home tab, a
    /// new head image reloads the avatar, and photo or item changes rebuild their lists.
    /// </summary>
    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if(package.EventType == LogicEventType.UpdateGive)
        {
            UpdateHome();
        }
        else if (package.EventType == LogicEventType.PlayerChangeHeadImg)
        {
            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, GamePlayer.Instance.IconUrl);
        }
        else if(package.EventType == LogicEventType.RefreshPhotos)
        {
            UpdatePhoto();
            UpdateMyHead();
        }
        else if(package.EventType == LogicEventType.UserPhotoList)
        {
            // After the photo list arrives, the first photo is selected automatically when it is a
            // real photo, not the add tile. For example, with two photos the list has three
            // widgets, so index 0 is clicked and SetPhoto fills the large view.
            UpdatePhoto();
            if(m_PhotoList.Count > 1)
            {
                if (!m_PhotoList[0].m_IsLast)
                {
                    m_PhotoList[0].ClickPhoto();
                }
            }
        }
        else if (package.EventType == LogicEventType.ItemList_Update)
        {
            UpdateSkin();
        }
    }

    /// <summary>
    /// Runs each tick and forwards to the body and suit skin rows; those rows do nothing unless
    /// they hold a StoreSnake.
    /// </summary>
    public override void Update()
    {
        for (int i = 0; i < m_ListBody.Count; ++i )
        {
            m_ListBody[i].UpdateSkin();
        }

        for (int i = 0; i < m_ListSuit.Count; ++i)
        {
            m_ListSuit[i].UpdateSkin();
        }
    }

    /// <summary>
    /// Lays out all six category grids and then the outer table, once the skin rows have been
    /// filled. It then destroys the repeating timer that SelectSkinToggle registered under the same
    /// name.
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
    #endregion
    #region ClickEvent
    /// <summary>
    /// NGUI raises onChange on the toggle being turned off as well as the one turned on, so each
    /// tab handler returns early unless its toggle is now selected.
    /// </summary>
    void SelectHomeToggle()
    {
        if(!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        // All five panels are hidden first, so only the chosen one ends up active.
        SetEnable();
        m_HomePanel.SetActive(true);
        UpdateHome();
        // Switching tabs commits any signature edit that was left open on the home tab.
        OnBtnSubmitEvent();
    }

    void SelectPhotoToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_PhotoPanel.SetActive(true);
        // Requests the player's own photos by Uid; the grid is rebuilt when the UserPhotoList
        // event arrives, not here.
        GamePlayer.Instance.GetPlayerPhotosManger().GetOtherPlayerPhotos(GamePlayer.Instance.Uid);
        OnBtnSubmitEvent();
    }

    void SelectGameToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_GamePanel.SetActive(true);
        UpdateGame();
        // Resets the game tab to its information sub-page each time it is opened.
        m_TogGameInformation.value = true;
        OnBtnSubmitEvent();
    }

    void SelectSkinToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_SkinPanel.SetActive(true);
        UpdateSkin();
        OnBtnSubmitEvent();
        // Registers a near-immediate repeating real-time timer so UpdatePosition lays out the
        // freshly filled grids on a later tick; UpdatePosition removes the timer by name after the
        // first pass.
        TimerManager.Instance.AddRealTimerRepeat("pressExpPotion", 0.001f, UpdatePosition);
        m_ScrollView.ResetPosition();
    }

    void SelectMessageToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_MessagePanel.SetActive(true);
        OnBtnSubmitEvent();
    }

    /// <summary>
    /// Hides every tab panel; each tab handler calls this before showing its own panel.
    /// </summary>
    void SetEnable()
    {
        m_HomePanel.SetActive(false);
        m_PhotoPanel.SetActive(false);
        m_GamePanel.SetActive(false);
        m_SkinPanel.SetActive(false);
        m_MessagePanel.SetActive(false);
    }

    #endregion

    #region BtnClickEvent
    /// <summary>
    /// The escape key releases the skin rows' StoreSnake objects and hides the view; it does not
    /// submit the signature or unsubscribe, unlike the hide button.
    /// </summary>
    public override EscapeState OnEscape()
    {
        DeleteStoreSnake();
        Hide();
        return EscapeState.Hide;
    }

    /// <summary>
    /// The close button commits a pending signature edit, releases the StoreSnake objects, drops
    /// the event subscriptions and clears NeedUpdate before hiding.
    /// </summary>
    void OnBtnHideEvent()
    {
        OnBtnSubmitEvent();
        DeleteStoreSnake();
        RemoveLogicEventListener(LogicEventType.UpdateGive);
        RemoveLogicEventListener(LogicEventType.UserPhotoList);
        RemoveLogicEventListener(LogicEventType.RefreshPhotos);
        RemoveLogicEventListener(LogicEventType.ItemList_Update);
        NeedUpdate = false;
        Hide();
    }

    /// <summary>
    /// Disposes the StoreSnake held by each body and suit row; other categories are not walked.
    /// </summary>
    private void DeleteStoreSnake()
    {

        for (int i = 0; i < m_ListBody.Count; ++i)
        {
            m_ListBody[i].DeleteStoreSnake();
        }

        for (int i = 0; i < m_ListSuit.Count; ++i)
        {
            m_ListSuit[i].DeleteStoreSnake();
        }

    }

    /// <summary>
    /// 主页
    /// </summary>
    private void UpdateHome()
    {
        // Fills the first GivesList.Count fan icons with real fans and resets the rest to
        // placeholders. With 3 entries, icons 0 to 2 get fan data and icons 3 and 4 become
        // placeholders. Indexing relies on GivesList having no more entries than the five icons.
        List<giveUserData> list = GamePlayer.Instance.GivesList;
        for (int i = 0; i < list.Count; i++)
        {
            m_ListFans[i].Update(list[i]);
        }
        for (int i = list.Count; i < m_ListFans.Count; i++)
        {
            m_ListFans[i].Updatedate(this);
        }
        UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, GamePlayer.Instance.IconUrl);
        m_LblGradeIcon.text = GamePlayer.Instance.Lv.ToString();
        m_LblName.text = GamePlayer.Instance.Name;
        // Two leading spaces go into the level argument of the localized "Grade" text.
        m_LblGrade.text = UIHelper.GetLanguageText("Grade", "  " + GamePlayer.Instance.Lv.ToString());
        m_LblPlace.text = GamePlayer.Instance.GetBaiduMapManager().m_Province;
        // An empty team name or signature falls back to a localized placeholder text.
        if (GamePlayer.Instance.TeamName == string.Empty)
        {
            m_LblTroops.text = UIHelper.GetLanguageText("NotAvailable");
        }
        else
        {
            m_LblTroops.text = GamePlayer.Instance.TeamName;
        }

        if (GamePlayer.Instance.Sign == string.Empty)
        {
            m_LblSignature.text = UIHelper.GetLanguageText("DefaultSignature");
        }
        else
        {
            m_LblSignature.text = GamePlayer.Instance.Sign;
        }
        m_LblCharm.text = GamePlayer.Instance.Charm.ToString();
        m_LblFans.text = GamePlayer.Instance.Gives.ToString();
        // The fans button is clickable only when the gives count is positive.
        if (GamePlayer.Instance.Gives > 0)
        {
            m_BtnFans.enabled = true;
        }
        else
        {
            m_BtnFans.enabled = false;
        }
    }

    /// <summary>
    /// Clones the fan template until the list holds five icons and resets each one to a
    /// placeholder. The count check keeps it from adding more if it runs again.
    /// </summary>
    private void InitFans()
    {
        for (int i = 0; i < 5; i++)
        {
            if (m_ListFans.Count < 5)
            {
                FansIcon icon = this.CloneGroup<FansIcon>(m_TemplateFansIcon);
                m_ListFans.Add(icon);
            }
            m_ListFans[i].Updatedate(this);
        }
    }

    /// <summary>
    /// Commits a signature edit, but only while the submit button is showing, which
    /// OnBtnSignatureClick sets. Spaces are stripped first, so "hi there" is sent as "hithere", and
    /// input made only of spaces restores the stored signature on the label. Text matched by the
    /// word filter shows the "RoleAutograph" mask and is not sent. Tab changes, the hide button and
    /// fan icon clicks all call this.
    /// </summary>
    public void OnBtnSubmitEvent()
    {
        if (!m_BtnSubmit.gameObject.activeSelf)
        {
            return;
        }
        // The button is hidden before validation, so a later call does nothing until the input is
        // tapped again.
        m_BtnSubmit.gameObject.SetActive(false);
        string temp = m_BtnSignature.value.Replace(" ", string.Empty);
        if (temp == string.Empty)
        {
            if (GamePlayer.Instance.Sign == string.Empty)
            {
                m_LblSignature.text = UIHelper.GetLanguageText("DefaultSignature");
            }
            else
            {
                m_LblSignature.text = GamePlayer.Instance.Sign;
            }
        }
        else
        {
            // IsMatch takes the text by ref, so temp may be rewritten by the filter before the
            // match result is used.
            if (DataManager.Instance.FilterWordContainer.IsMatch(ref temp))
            {
                PopUIManager.Instance.ShowMask("RoleAutograph");
                return;
            }
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendChangeSign(temp);
        }
    }
    private void OnBtnSignatureClick(GameObject obj)
    {
        m_BtnSubmit.gameObject.SetActive(true);
    }

    /// <summary>
    /// Does nothing when there are no fans. Otherwise it requests the give list for the player's
    /// Cid and force-sends the FansRank event to FansRankView with the same Cid.
    /// </summary>
    private void OnBtnFansEvent()
    {
        if (GamePlayer.Instance.GivesList.Count > 0)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendGetGiveList(GamePlayer.Instance.Cid, 0);
            LogicEventDispatcher.Instance.SendLogicEventForce<FansRankView>(LogicEventType.FansRank, GamePlayer.Instance.Cid);         
        }
    }

    /// <summary>
    /// 照片
    /// </summary>
    /// <param name="obj"></param>
    private void OnDragStart(GameObject obj)
    {
        // Saves the starting offset and pauses the texture's position tween so it doesn't fight
        // the drag.
        y = m_PhotoScrollView.transform.localPosition.y;
        m_PhotoTexture.GetComponent<TweenPosition>().enabled = false;
    }

    private void OnDragEnd(GameObject obj)
    {
        float pos = m_PhotoScrollView.transform.localPosition.y;
        // Past +127 while moving up, or past -225 while moving down, drag elasticity is switched
        // off. For example, a start of 100 and an end of 150 gives pos > 127 and a positive delta,
        // so the effect becomes None.
        if((pos > 127 && pos - y > 0) || (pos < -225 && pos - y < 0))
        {
            m_PhotoScrollView.dragEffect = UIScrollView.DragEffect.None;
        }
        // Aims the spring back at the position recorded at drag start and re-enables the tween.
        m_SpringPanel.target.y = y;
        m_SpringPanel.enabled = true;
        m_PhotoTexture.GetComponent<TweenPosition>().enabled = true;
    }

    /// <summary>
    /// 刷新照片
    /// </summary>
    void UpdatePhoto()
    {
        // Rebuilds the photo grid from PhotosManager data. The inclusive bound runs one extra pass
        // for the trailing add tile, and widgets are cloned while the pool has no more widgets
        // than there are photos. With 0 photos and an empty pool, one widget is cloned and becomes
        // the add tile at index 0.
        List<PhotoData> list = GamePlayer.Instance.GetPlayerPhotosManger().PhotoList;
        for(int i = 0; i <= list.Count; i++)
        {
            if (m_PhotoList.Count <= list.Count)
            {
                Photo icon = this.CloneGroup<Photo>(this, m_PhotoIconTemplate);
                m_PhotoList.Add(icon);
            }

            if (i < list.Count)
            {
                m_PhotoList[i].Update(i, false, list[i]);
            }
            else
            {
                m_PhotoList[i].Update(i, true, null);
            }
        }

        // Hides widgets left over from a longer earlier list; the last widget in the pool is
        // outside this range.
        for(int i = list.Count; i < m_PhotoList.Count - 1;i++)
        {
            m_PhotoList[i].Hide();
        }

        m_PhotoGrid.Reposition();
        m_PhotoScroll.ResetPosition();

        // With no photos, a label replaces the info panel and the large texture is blanked.
        if (list.Count > 0)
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
    /// Called by a Photo row when clicked, or through ClickPhoto. It shows the photo, tells the
    /// previously selected row to update its background when the selection moves, and records the
    /// new index and id. The page labels read index + 1 over the total, so index 0 of 4 photos
    /// shows "1" and "/4". Views and likes are shown only for photos marked as passed.
    /// </summary>
    public void SetPhoto(int index,string id, string url, int praise, int looked, bool pass)
    {
        UIHelper.SetSquarePhotoByUrl(m_PhotoTexture, url);
        if (m_NowIndex != -1 && m_NowIndex != index)
        {
            m_PhotoList[m_NowIndex].SetPhotoBg();
        }
        m_NowIndex = index;
        m_PhotoId = id;

        m_LblPages.text = (index + 1).ToString();
        m_LblPages1.text = "/" + GamePlayer.Instance.GetPlayerPhotosManger().PhotoList.Count.ToString();
        if(pass)
        {
            m_LblLooked.enabled = true;
            m_LblPraise.enabled = true;

            m_LblLooked.text = looked.ToString();
            m_LblPraise.text = praise.ToString();
        }
        else
        {
            m_LblLooked.enabled = false;
            m_LblPraise.enabled = false;
        }
    }

    void OnBtnDeleteClick()
    {
        PopUIManager.Instance.ShowDialog("SureDeletePhoto", SureDeletePhoto);
    }

    /// <summary>
    /// Dialog confirm callback; deletes whichever photo id SetPhoto last recorded.
    /// </summary>
    void SureDeletePhoto(object[] args)
    {
        GamePlayer.Instance.GetPlayerPhotosManger().DeletePhoto(m_PhotoId);
    }

    void OnAddPhotoBtnHideClick()
    {
        m_ObjAddPhoto.SetActive(false);
    }

    /// <summary>
    /// Both source buttons start the photo manager's add flow with their crop source and close the
    /// pop-up.
    /// </summary>
    void OnBtnFromCameraClick()
    {
        GamePlayer.Instance.GetPlayerPhotosManger().AddPhoto(ECropHeadType.TakePhoto);
        m_ObjAddPhoto.SetActive(false);
    }

    void OnBtnFromAlbumClick()
    {
        GamePlayer.Instance.GetPlayerPhotosManger().AddPhoto(ECropHeadType.GallaryChoose);
        m_ObjAddPhoto.SetActive(false);
    }

    /// <summary>
    /// 游戏信息
    /// </summary>
    void UpdateGame()
    {
        m_LblGradeGame.text = UIHelper.GetLanguageText("Grade", ":   " + GamePlayer.Instance.Lv.ToString());
        // Shows current experience over the experience that ExpDescContianer returns for the
        // current level.
        m_LblEmpirical.text = UIHelper.GetLanguageText("Empirical") + GamePlayer.Instance.Exp.ToString() + "/" + DataManager.Instance.ExpDescContianer.GetExp(GamePlayer.Instance.Lv);
        m_LblHistoryMax.text = UIHelper.GetLanguageText("HistoryMax") + GamePlayer.Instance.MaxLen.ToString() + UIHelper.GetLanguageText("Meter");
        m_LblCrown.text = UIHelper.GetLanguageText("Crown") + GamePlayer.Instance.WinNum.ToString();
        m_LblKillNum.text = UIHelper.GetLanguageText("KillsNum") + GamePlayer.Instance.KillNum.ToString();
        m_LblKillMax.text = UIHelper.GetLanguageText("KillMax") + GamePlayer.Instance.MaxKill.ToString();
        m_LblKills.text = UIHelper.GetLanguageText("Kills") + GamePlayer.Instance.MaxCombo.ToString();
        UIHelper.SetRoundPhotoByUrl(m_PlayerIconGame, GamePlayer.Instance.IconUrl);
        m_LblGradeGameIcon.text = GamePlayer.Instance.Lv.ToString();

        // The best dan comes from MaxScore through GetDan, and its badge, rank and number sprites
        // come from the same RankDescContainer entry.
        int HistoryMax = DataManager.Instance.RankDescContainer.GetDan(GamePlayer.Instance.MaxScore);
        m_HistoryDuan.spriteName = DataManager.Instance.RankDescContainer.GetData(HistoryMax).m_badge;
        m_HistoryDuan1.spriteName = DataManager.Instance.RankDescContainer.GetData(HistoryMax).m_rank;
        m_HistoryDuan2.spriteName = DataManager.Instance.RankDescContainer.GetData(HistoryMax).m_rankNumber;
        m_LblIntegral.text = UIHelper.GetLanguageText("Integral") + GamePlayer.Instance.MaxScore.ToString();

        // A rank of 0 or less shows the localized "NotRanked" text inside the RankDuan format.
        if (GamePlayer.Instance.MaxRank > 0)
        {
            m_LblRank.text = UIHelper.GetLanguageText("RankDuan", GamePlayer.Instance.MaxRank);
        }
        else
        {
            m_LblRank.text = UIHelper.GetLanguageText("RankDuan", UIHelper.GetLanguageText("NotRanked"));
        }

        // Clamps the current dan to 0 through 25 before the table lookup, so a Dan of 30 shows
        // entry 25 and a Dan of -2 shows entry 0.
        int CurrentDan = 0;
        if (GamePlayer.Instance.Dan <= 0)
        {
            CurrentDan = 0;
        }
        else if (GamePlayer.Instance.Dan > 25)
        {
            CurrentDan = 25;
        }
        else
        {
            CurrentDan = GamePlayer.Instance.Dan;
        }
        m_CurrentDuan.spriteName = DataManager.Instance.RankDescContainer.GetData(CurrentDan).m_badge;
        m_CurrentDuan1.spriteName = DataManager.Instance.RankDescContainer.GetData(CurrentDan).m_rank;
        m_CurrentDuan2.spriteName = DataManager.Instance.RankDescContainer.GetData(CurrentDan).m_rankNumber;
        m_LblCurrentIntegral.text = UIHelper.GetLanguageText("Integral") + GamePlayer.Instance.Score.ToString();

        if (GamePlayer.Instance.DanRank > 0)
        {
            m_LblCurrentRank.text = UIHelper.GetLanguageText("RankDuan", GamePlayer.Instance.DanRank);
        }
        else
        {
            m_LblCurrentRank.text = UIHelper.GetLanguageText("RankDuan", UIHelper.GetLanguageText("NotRanked"));
        }

        // Sex 0 hides both icons, 1 shows the male icon, and any other value shows the female
        // icon.
        if (GamePlayer.Instance.Sex == 0)
        {
            m_Man.SetActive(false);
            m_Woman.SetActive(false);
        }
        else if (GamePlayer.Instance.Sex == 1)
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

    /// <summary>
    /// The three sub-tab handlers each show one of information, honor or record and hide the other
    /// two, again ignoring the off-going toggle.
    /// </summary>
    void SelectGameInformationToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        m_GameInformation.SetActive(true);
        m_Honor.SetActive(false);
        m_Record.SetActive(false);
    }

    void SelectHonorToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        m_GameInformation.SetActive(false);
        m_Honor.SetActive(true);
        m_Record.SetActive(false);
    }

    void SelectRecordToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        m_GameInformation.SetActive(false);
        m_Honor.SetActive(false);
        m_Record.SetActive(true);
    }


    /// <summary>
    /// One of the five fan slots on the home tab. It shows either a fan's round avatar or a
    /// numbered placeholder.
    /// </summary>
    class FansIcon : IGroup
    {
        private PersonalInformationView m_Parent;
        private UITexture m_FansIcon;
        private UILabel m_No;
        private UIButton m_BtnFansIcon;

        private string m_Cid;
        /// <summary>
        /// The slot's own GameObject is the texture and the button; the number label is a child.
        /// </summary>
        protected override void Init()
        {
            m_FansIcon = m_UIGameObj.GetComponent<UITexture>();
            m_No = m_UIGameObj.GetChild<UILabel>("Lbl_No");
            m_BtnFansIcon = m_UIGameObj.GetComponent<UIButton>();
            EventDelegate.Add(m_BtnFansIcon.onClick, OnBtnFansIconEvent);
        }

        /// <summary>
        /// Fills the slot with a fan: hides the placeholder number, stores the fan's cid and loads
        /// the avatar. m_Parent is not set here; it comes from Updatedate, which InitFans runs on
        /// every slot.
        /// </summary>
        public void Update(giveUserData data)
        {
            m_No.enabled = false;
            m_Cid = data.cid;
            UIHelper.SetRoundPhotoByUrl(m_FansIcon, data.iconUrl);
        }

        /// <summary>
        /// Resets the slot to a placeholder and records the owning view for click handling.
        /// </summary>
        public void Updatedate(PersonalInformationView parent)
        {
            m_Parent = parent;
            m_UIGameObj.SetActive(true);
            m_No.enabled = true;
            m_FansIcon.material = null;
        }

        /// <summary>
        /// Commits the owner's signature edit first. User info is requested only when an avatar
        /// texture is loaded and the cid differs from the player's own.
        /// </summary>
        private void OnBtnFansIconEvent()
        {
            m_Parent.OnBtnSubmitEvent();
            if (m_FansIcon.mainTexture != null && m_Cid != GamePlayer.Instance.Cid)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
            }
        }
    }


    /// <summary>
    /// One cell in the photo grid: either a stored photo or, when m_IsLast is set, the add tile.
    /// </summary>
    class Photo : IGroup
    {
        private UITexture m_PhotoTextureIcon;
        private UISprite m_PhotoBg;
        private PersonalInformationView m_Parent;
        private UILabel m_LblState;

        private int m_Index;
        /// <summary>
        /// Read by the view to avoid auto-selecting the add tile.
        /// </summary>
        public bool m_IsLast;

        private string m_Id;
        private string m_Url;
        private int m_Looked;
        private int m_Praise;
        private bool m_Pass;

        protected override void Init(IControlContiner ownerContainer)
        {
            m_Parent = ownerContainer as PersonalInformationView;
            m_PhotoTextureIcon = m_UIGameObj.GetComponent<UITexture>();
            m_PhotoBg = m_UIGameObj.GetChild<UISprite>("Bg");
            UIEventListener.Get(m_PhotoBg.gameObject).onClick = OnPhotoClick;
            m_LblState = m_UIGameObj.GetChild<UILabel>("Label");
        }

        /// <summary>
        /// Stores index, flag and photo fields, and names the GameObject after its index so log
        /// output can identify it. State 1, 2 and 4 show review, rejected or reported text and mark
        /// the photo as not passed; any other state clears the text and marks it passed. The add
        /// tile gets null data, so its stored fields keep earlier values and only its texture is
        /// cleared.
        /// </summary>
        public void Update(int index, bool isLast, PhotoData data)
        {
            m_Index = index;
            m_IsLast = isLast;
            m_UIGameObj.name = index.ToString();

            if (data != null)
            {
                m_Id = data.id;
                m_Url = data.url;
                m_Looked = data.browses;
                m_Praise = data.likes;
                if (data.state == 1)
                {
                    m_LblState.text = UIHelper.GetLanguageText("InTheReview");
                    m_Pass = false;
                }
                else if (data.state == 2)
                {
                    m_LblState.text = UIHelper.GetLanguageText("NotPass");
                    m_Pass = false;
                }
                else if(data.state == 4)
                {
                    m_LblState.text = UIHelper.GetLanguageText("Reported");
                    m_Pass = false;
                }
                else
                {
                    m_LblState.text = string.Empty;
                    m_Pass = true;
                }
            }

            Show();

            if (isLast)
            {
                m_PhotoTextureIcon.mainTexture = null;
            }
            else
            {
                UIHelper.SetSquarePhotoByUrl(m_PhotoTextureIcon, data.url);
            }
        }

        /// <summary>
        /// Lets the view select this photo as if it had been tapped.
        /// </summary>
        public void ClickPhoto()
        {
            OnPhotoClick(m_UIGameObj);
        }

        public void SetPhotoBg()
        {
        }

        /// <summary>
        /// The add tile opens the add-photo pop-up while the photo count is below MaxPhotoLimit and
        /// otherwise shows the limit message. A real photo pushes its stored details into SetPhoto.
        /// </summary>
        void OnPhotoClick(GameObject obj)
        {
            Debuger.Log("OnPhotoClick:" + obj.name);
            if (m_IsLast)
            {
                if (GamePlayer.Instance.GetPlayerPhotosManger().PhotoList.Count < GamePlayer.Instance.MaxPhotoLimit)
                {
                    m_Parent.m_ObjAddPhoto.SetActive(true);
                }
                else
                {
                    PopUIManager.Instance.ShowDirectMask(UIHelper.GetLanguageText("MaxPhotoLimit"));
                }
            }
            else
            {
                m_Parent.SetPhoto(m_Index, m_Id, m_Url, m_Praise, m_Looked, m_Pass);
            }
        }
    }

    /// <summary>
    /// One skin item row inside a category grid on the skin tab, with name, icon, equipped marker,
    /// use button and optional time limit.
    /// </summary>
    class ItemSkin : IGroup
    {
        private UILabel m_LblName;
        private UISprite m_SpSkin;
        private UISprite m_IconTexture;
        private UIButton m_BtnUse;
        private UILabel m_LblLimitTime;
        private UILabel m_LblLimitSkin;
        private GameObject m_ObjLabel;
        private int m_Id;

        /// <summary>
        /// Released through DeleteStoreSnake and updated through UpdateSkin, each only when not
        /// null.
        /// </summary>
        private StoreSnake m_StoreSnake;

        protected override void Init()
        {
            m_LblName = m_UIGameObj.GetChild<UILabel>("Lbl_Name");
            m_SpSkin = m_UIGameObj.GetChild<UISprite>("Sp_Skin");
            UIEventListener.Get(m_SpSkin.gameObject).onClick = OnItemSkinClick;
            m_IconTexture = m_UIGameObj.GetChild<UISprite>("SkinTexture");
            UIEventListener.Get(m_IconTexture.gameObject).onClick = OnItemSkinClick;
            m_BtnUse = m_UIGameObj.GetChild<UIButton>("Btn_Use");
            EventDelegate.Add(m_BtnUse.onClick, OnBtnUseClick);
            m_LblLimitSkin = m_UIGameObj.GetChild<UILabel>("Lbl_LimitSkin");
            m_LblLimitTime = m_UIGameObj.GetChild<UILabel>("Lbl_LimitTime");
            m_ObjLabel = m_UIGameObj.GetChild("Label");
        }

        /// <summary>
        /// Reparents the cloned row under the category grid it belongs to.
        /// </summary>
        public void SetTransform(Transform trans)
        {
            m_UIGameObj.transform.parent = trans;
        }

        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="desc"></param>
        public void Update(ItemDesc desc, PersonalInformationView parent)
        {
            m_Id = desc.m_id;
            m_UIGameObj.SetActive(true);
            m_LblName.text = desc.m_name;
            Item item = GamePlayer.Instance.GetItemManager().GetItemByTempId(desc.m_id);
            // An equipped item shows the equipped label instead of the use button and gets "a"
            // prepended to its GameObject name.
            if (item.IsEquip)
            {
                m_ObjLabel.SetActive(true);
                m_BtnUse.gameObject.SetActive(false);
                m_UIGameObj.name = "a" + m_UIGameObj.name;
            }
            else
            {
                m_ObjLabel.SetActive(false);
                m_BtnUse.gameObject.SetActive(true);
            }

            // Only attribute type 1 items show the time-limit labels; m_attrValue gives the limit
            // in hours.
            if (desc.m_attrType != 1)
            {
                m_LblLimitSkin.enabled = false;
                m_LblLimitTime.enabled = false;
            }
            else
            {
                m_LblLimitSkin.enabled = true;
                m_LblLimitTime.enabled = true;

                long currTime = CommonHelper.ServerTimestamp;
                long passtimestamp = currTime - item.CreatTime;//经过时间 
                // When the server time is earlier than the item's creation time, the method
                // returns here, before the icon setup below, so the icon sprites keep their
                // previous state.
                if (passtimestamp < 0)
                {
                    return;
                }
                int nowSecond = CommonHelper.GetTimeSeconds(passtimestamp);
                // Remaining seconds are the limit minus elapsed time. A 12-hour item 5400 seconds
                // old has 43200 - 5400 = 37800 left: 10 hours and 30 minutes. tempHour counts
                // total hours rather than hours within a day.
                int limitSecond = desc.m_attrValue * 3600;

                int timeSecond = limitSecond - nowSecond;
                if (timeSecond < 0)
                {
                    Debuger.LogWarning("The UseTime is :" + timeSecond);
                }
                int tempDay = timeSecond / 86400;
                int tempHour = timeSecond / 3600;
                int tempMinute = timeSecond % 3600 / 60;

                // Limits over 24 hours show whole days, so 48 hours with 169200 seconds left shows
                // 1 day. Limits of 1 to 24 hours show hours and minutes. The minutes-only format
                // applies only when the limit is not positive and the minutes are; otherwise the
                // label keeps its previous text.
                if (desc.m_attrValue > 24)
                {
                    m_LblLimitTime.text = UIHelper.GetLanguageText("UseTime4", tempDay);
                }
                else if (desc.m_attrValue <= 24 && desc.m_attrValue > 0)
                {
                    m_LblLimitTime.text = UIHelper.GetLanguageText("UseTime2", tempHour, tempMinute);
                }
                else if (desc.m_attrValue <= 0 && tempHour <= 0 && tempMinute > 0)
                {
                    m_LblLimitTime.text = UIHelper.GetLanguageText("UseTime3", tempMinute);
                }
            }

            // Main type 2 and full suits (main 1, sub 1) draw the icon sprite named by the item
            // id. Decorations (main 1, sub 3) draw m_SpSkin from the resource code. Everything
            // else draws m_SpSkin by id.
            if (desc.m_mainType == 2)
            {
                m_SpSkin.gameObject.SetActive(false);
                m_IconTexture.gameObject.SetActive(true);
                m_IconTexture.spriteName = desc.m_id.ToString();
            }
            else if (desc.m_mainType == 1 && desc.m_subType == 1)
            {
                // 整套皮肤
                m_SpSkin.gameObject.SetActive(false);
                m_IconTexture.gameObject.SetActive(true);
                m_IconTexture.spriteName = desc.m_id.ToString();
            }
            else if (desc.m_mainType == 1 && desc.m_subType == 3)
            {
                // 装饰 头上皮肤 新的服装资源规则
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

            m_IconTexture.MakePixelPerfect();
        }

        /// <summary>
        /// Tapping the icon or the use button shows the same award tip for this item id.
        /// </summary>
        private void OnItemSkinClick(GameObject obj)
        {
            UIHelper.ShowTipByAward(m_Id, 0L);           
        }

        private void OnBtnUseClick()
        {
            UIHelper.ShowTipByAward(m_Id, 0L);           
        }

        public void UpdateSkin()
        {
            if (m_StoreSnake != null)
            {
                this.m_StoreSnake.Update();
            }
        }

        public void DeleteStoreSnake()
        {
            if (m_StoreSnake != null)
            {
                this.m_StoreSnake.Dispose();
                m_StoreSnake = null;
            }
        }      
    }

    #region Skin
    /// <summary>
    /// Refreshes every category by skin subtype: body 1, pendant 3, speed-up 4, ghost 5, energy 6
    /// and suit 0, in that order. It then updates the total value and the regional and global rank
    /// labels.
    /// </summary>
    void UpdateSkin()
    {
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
        m_LblValue.text = UIHelper.GetLanguageText("SkinValue") + GamePlayer.Instance.GetItemManager().Value.ToString();
        m_LblLocalRank.text = UIHelper.GetLanguageText("LocalRank") + GamePlayer.Instance.RegionRank.ToString();
        m_LblGlobalRank.text = UIHelper.GetLanguageText("GlobalRank") + GamePlayer.Instance.GlobalRank.ToString();
    }

    /// <summary>
    /// Body and suit rows are hidden and also release their StoreSnake before refilling; the other
    /// categories only hide their rows.
    /// </summary>
    void UpdateBody(int subTyp)
    {
        List<ItemDesc> m_skin = GamePlayer.Instance.GetItemManager().GetSkinListBySubType(subTyp);
        for (int i = 0; i < m_ListBody.Count;i++ )
        {
            m_ListBody[i].Hide();
            m_ListBody[i].DeleteStoreSnake();
        }

        Updatedate(m_skin, m_Body.transform, m_ListBody, StoreToggle.Skin);
    }

    void UpdateSuit(int subTyp)
    {
        for (int i = 0; i < m_ListSuit.Count; i++)
        {
            m_ListSuit[i].Hide();
            m_ListSuit[i].DeleteStoreSnake();
        }
        List<ItemDesc> m_skin = GamePlayer.Instance.GetItemManager().GetSkinListBySubType(subTyp);
        Updatedate(m_skin, m_Suit.transform, m_ListSuit, StoreToggle.Suit);
    }

    void UpdatePendann(int subTyp)
    {
        for (int i = 0; i < m_ListPendant.Count; i++)
        {
            m_ListPendant[i].Hide();
        }
        List<ItemDesc> m_skin = GamePlayer.Instance.GetItemManager().GetSkinListBySubType(subTyp);
        Updatedate(m_skin, m_Pendant.transform, m_ListPendant, StoreToggle.Pendant);
    }

    void UpdateSpeedup(int subTyp)
    {
        for (int i = 0; i < m_ListSpeedup.Count; i++)
        {
            m_ListSpeedup[i].Hide();
        }
        List<ItemDesc> m_skin = GamePlayer.Instance.GetItemManager().GetSkinListBySubType(subTyp);
        Updatedate(m_skin, m_Speedup.transform, m_ListSpeedup, StoreToggle.Quicken);
    }

    void UpdateGhost(int subTyp)
    {
        for (int i = 0; i < m_ListGhost.Count; i++)
        {
            m_ListGhost[i].Hide();
        }
        List<ItemDesc> m_skin = GamePlayer.Instance.GetItemManager().GetSkinListBySubType(subTyp);
        Updatedate(m_skin, m_Ghost.transform, m_ListGhost, StoreToggle.Shadow);
    }

    void UpdateEnergy(int subTyp)
    {
        for (int i = 0; i < m_ListEnergy.Count; i++)
        {
            m_ListEnergy[i].Hide();
        }
        List<ItemDesc> m_skin = GamePlayer.Instance.GetItemManager().GetSkinListBySubType(subTyp);
        Updatedate(m_skin, m_Energy.transform, m_ListEnergy, StoreToggle.Energy);
    }

    /// <summary>
    /// Shared filler for one category. The grid's grandparent section is hidden when there are no
    /// items or the category's store entry does not have m_open equal to 1, but rows are still
    /// filled either way. Rows are cloned under the grid until the pool matches the item count,
    /// each is updated from its description, and the grid's parent scroll view is reset.
    /// </summary>
    void Updatedate(List<ItemDesc> m_skin, Transform transform, List<ItemSkin> list, StoreToggle toggle)
    {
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
                if (list.Count < m_skin.Count)
                {
                    ItemSkin icon = this.CloneGroup<ItemSkin>(m_TemplateItem);
                    icon.SetTransform(transform);        
                    list.Add(icon);
                }
                list[i].Update(m_skin[i], this);
            }
        transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }
    #endregion
    #region SetHeadPhoto
    /// <summary>
    /// The my-head tab shows the image lists and refreshes them; the frame tab hides them and calls
    /// UpdateHeadFrame.
    /// </summary>
    private void SelectMyHeadToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        m_ObjMyHead.SetActive(true);
        UpdateMyHead();
    }

    private void SelectHeadFrameToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        AudioManager.Instance.Play2DSound("page");
        m_ObjMyHead.SetActive(false);
        UpdateHeadFrame();
    }

    void OnSetHeadPhotoBtnHideClick()
    {
        m_ObjSetHeadPhoto.SetActive(false);
    }
    
    /// <summary>
    /// Rebuilds the head picker. Built-in images come first, then the player's photos with a
    /// trailing add row, built the same way as UpdatePhoto, and surplus rows are hidden before both
    /// grids are laid out.
    /// </summary>
    void UpdateMyHead()
    {
        List<FaceDesc> list = DataManager.Instance.FaceDescContainer.GetLocalPhotoList();
        for(int i = 0; i < list.Count; i++)
        {
            if (m_ClassicsList.Count < list.Count)
            {
                ClassicsIcon icon = this.CloneGroup<ClassicsIcon>(this, m_ClassicsTemplate);
                m_ClassicsList.Add(icon);
            }
            m_ClassicsList[i].Update(list[i]);
        }

        List<PhotoData> list1 = GamePlayer.Instance.GetPlayerPhotosManger().PhotoList;
        for (int i = 0; i <= list1.Count; i++)
        {
            if (m_PhotoIconList.Count <= list1.Count)
            {
                PhotoIcon icon = this.CloneGroup<PhotoIcon>(this, m_PhotoTemplate);
                m_PhotoIconList.Add(icon);
            }

            if (i < list1.Count)
            {
                m_PhotoIconList[i].Update(list1[i], false);
            }
            else
            {
                m_PhotoIconList[i].Update(null, true);
            }
        }

        for(int i = list.Count; i < m_ClassicsList.Count;++i)
        {
            m_ClassicsList[i].Hide();
        }

        for (int i = list1.Count; i < m_PhotoIconList.Count - 1; ++i)
        {
            m_PhotoIconList[i].Hide();
        }

        m_ClassicsGrid.Reposition();
        m_PhotoIconGrid.Reposition();

        // Highlights the row whose URL matches the current head image. Built-in images are checked
        // first, and the search stops at the first match.
        for(int i = 0;i<m_ClassicsList.Count;i++)
        {
            if(m_ClassicsList[i].m_Url == GamePlayer.Instance.IconUrl)
            {
                m_ClassicsList[i].SetBg(true);
                return;
            }
        }

        for (int i = 0; i < m_PhotoIconList.Count; i++)
        {
            if (m_PhotoIconList[i].m_Url == GamePlayer.Instance.IconUrl)
            {
                m_PhotoIconList[i].SetBg(true);
                return;
            }
        }

    }

    /// <summary>
    /// Clears the highlight on whichever row matches the current head image. Rows call it before
    /// requesting a new head, so only one row stays highlighted.
    /// </summary>
    public void SetIconBg()
    {
        for (int i = 0; i < m_ClassicsList.Count; i++)
        {
            if (m_ClassicsList[i].m_Url == GamePlayer.Instance.IconUrl)
            {
                m_ClassicsList[i].SetBg(false);
                return;
            }
        }

        for (int i = 0; i < m_PhotoIconList.Count; i++)
        {
            if (m_PhotoIconList[i].m_Url == GamePlayer.Instance.IconUrl)
            {
                m_PhotoIconList[i].SetBg(false);
                return;
            }
        }
    }

    void UpdateHeadFrame()
    {

    }

    /// <summary>
    /// One built-in head image in the picker; the description's id serves as its image id and its
    /// URL.
    /// </summary>
    class ClassicsIcon : IGroup
    {
        private PersonalInformationView m_Parent;
        private UITexture m_Icon;
        private UISprite m_Sp;
        private UISprite m_Sp1;

        private string m_Id;
        public string m_Url;
        protected override void Init(IControlContiner ownerContainer)
        {
            m_Parent = ownerContainer as PersonalInformationView;
            m_Icon = m_UIGameObj.GetComponent<UITexture>();
            UIEventListener.Get(m_Icon.gameObject).onClick = OnIconClick;
            m_Sp = m_UIGameObj.GetChild<UISprite>("Sprite");
            m_Sp1 = m_UIGameObj.GetChild<UISprite>("Sprite1");
        }

        public void Update(FaceDesc desc)
        {
            m_Id = desc.m_id;
            m_Url = desc.m_id;
            Show();
            m_Sp.enabled = true;
            m_Sp1.enabled = false;
            UIHelper.SetRoundPhotoByUrl(m_Icon, desc.m_id);
        }

        /// <summary>
        /// Selecting an image that isn't already the head clears the old highlight, requests the
        /// change by id and highlights this row right away, before any reply.
        /// </summary>
        void OnIconClick(GameObject obj)
        {
            if (GamePlayer.Instance.IconUrl != m_Url)
            {
                m_Parent.SetIconBg();
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqToggleUserHead(m_Id);
                SetBg(true);
            }                
        }

        /// <summary>
        /// The two sprites swap: Sp1 marks the selected row and Sp the unselected one.
        /// </summary>
        public void SetBg(bool setTrue)
        {
            if (setTrue)
            {
                m_Sp.enabled = false;
                m_Sp1.enabled = true;
            }
            else
            {
                m_Sp.enabled = true;
                m_Sp1.enabled = false;
            }
        }
    }

    /// <summary>
    /// One of the player's photos in the head picker, or the trailing add row when m_IsLast is set.
    /// </summary>
    class PhotoIcon : IGroup
    {
        private PersonalInformationView m_Parent;
        private UITexture m_Icon;
        private UISprite m_Sp;
        private UISprite m_Sp1;
        private GameObject m_Check;
        private UILabel m_Label;

        public bool m_IsLast;
        private string m_Id;
        public string m_Url;
        private int m_State; 
        protected override void Init(IControlContiner ownerContainer)
        {
            m_Parent = ownerContainer as PersonalInformationView;
            m_Icon = m_UIGameObj.GetComponent<UITexture>();
            UIEventListener.Get(m_Icon.gameObject).onClick = OnIconClick;
            m_Sp = m_UIGameObj.GetChild<UISprite>("Sprite");
            m_Sp1 = m_UIGameObj.GetChild<UISprite>("Sprite1");
            m_Check = m_UIGameObj.GetChild("Check");
            m_Label = m_UIGameObj.GetChild<UILabel>("Check/Label");
        }

        /// <summary>
        /// Photos in state 1, 2 or 4 show a check overlay with the matching review text; any other
        /// state hides it. The add row gets null data, so only its texture is cleared.
        /// </summary>
        public void Update(PhotoData data, bool isLast)
        {
            m_IsLast = isLast;

            if (data != null)
            {
                m_Id = data.id;
                m_Url = data.url;
                m_Sp.enabled = true;
                m_Sp1.enabled = false;
                m_State = data.state;                
                if (data.state == 1)
                {
                    m_Check.SetActive(true);
                    m_Label.text = UIHelper.GetLanguageText("InTheReview");
                    m_Sp.enabled = true;
                }
                else if (data.state == 2)
                {
                    m_Check.SetActive(true);
                    m_Label.text = UIHelper.GetLanguageText("NotPass");
                    m_Sp.enabled = true;
                }
                else if (data.state == 4)
                {
                    m_Check.SetActive(true);
                    m_Label.text = UIHelper.GetLanguageText("Reported");
                    m_Sp.enabled = true;
                }
                else
                {
                    m_Check.SetActive(false);
                    m_Sp.enabled = false;
                }
            }

            Show();

            if (isLast)
            {
                m_Icon.mainTexture = null;
            }
            else
            {
                UIHelper.SetRoundPhotoByUrl(m_Icon, data.url);
            }
        }

        /// <summary>
        /// The add row follows the same photo-limit rule as the photo grid. A real photo can become
        /// the head only in state 3; in any other state a message that includes the overlay text is
        /// shown. Otherwise it switches the head in the same way as ClassicsIcon.
        /// </summary>
        void OnIconClick(GameObject obj)
        {
            if (m_IsLast)
            {
                if (GamePlayer.Instance.GetPlayerPhotosManger().PhotoList.Count < GamePlayer.Instance.MaxPhotoLimit)
                {
                    m_Parent.m_ObjAddPhoto.SetActive(true);
                }
                else
                {
                    PopUIManager.Instance.ShowDirectMask(UIHelper.GetLanguageText("MaxPhotoLimit"));
                }
            }
            else
            {
                if(m_State != 3)
                {
                    PopUIManager.Instance.ShowDirectMask(UIHelper.GetLanguageText("SetPhoto",m_Label.text));
                    return;
                }
                if (GamePlayer.Instance.IconUrl != m_Url)
                {
                    m_Parent.SetIconBg();
                    NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqToggleUserHead(m_Id);
                    SetBg(true);
                }
            }
        }
        
        /// <summary>
        /// Only Sp1 is toggled here; Sp follows the review state set in Update.
        /// </summary>
        public void SetBg(bool setTrue)
        {
            if (setTrue)
            {
                m_Sp1.enabled = true;
            }
            else
            {
                m_Sp1.enabled = false;
            }
        }
    }

    void OnBtnBackClick()
    {

    }

    void OnBtnNextClick()
    {

    }

    #endregion

    class Frame
    {
    }
}
#endregion
