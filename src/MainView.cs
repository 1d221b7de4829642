/*
 * The main lobby screen. It shows the player's avatar, level, rank badge, money, jewels and sex
 * marker, and sends each lobby button to another view, a network request or a game-state change.
 * Header values are filled in Init and refreshed by logic events. The avatar-change listener is
 * added in Init and kept, while the rest are added on show and removed on hide. Opening mail takes
 * two steps: the mail button requests the list, and MailView opens only if the reply reports at
 * least one mail.
 */
using System;

public class MainView : SingleView
{
    private UITexture m_PlayerIcon;

    private UISprite m_SpDuanBK;
    private UISprite m_SpDuan1;
    private UISprite m_SpDuan2;
    private UILabel m_LblGrade;

    private UIButton m_BtnAddMoney;
    private UILabel m_LblMoney;
    private UIButton m_BtnAddJewel;
    private UILabel m_LblJewel;

    private UIButton m_BtnNotice;
    private UIButton m_BtnActivity;
    private UIButton m_BtnEmail;
    private UnityEngine.GameObject m_ObjEffectMailTitle;
    private UIButton m_BtnSet;

    private UISprite m_SpMen;
    private UISprite m_SpWomen;

    private UIButton m_BtnChat;
    private UIButton m_BtnFriend;
    private UIButton m_BtnTroops;

    private UIButton m_BtnRecreation;
    private UIButton m_BtnAthletics;
    private UIButton m_BtnHatch;
    private UIButton m_BtnSkin;
    private UIButton m_BtnRank;
    private UIButton m_BtnSign;

    private UIButton m_BtnDraw;

    protected override void Init()
    {
        m_PlayerIcon = this.GetChild<UITexture>("Top/PlayerIcon");
        // Uses assignment, not +=, so this replaces any click handler already on the avatar
        // object.
        UIEventListener.Get(m_PlayerIcon.gameObject).onClick = OnBtnPlayerIcionEvent;

        m_SpDuanBK = this.GetChild<UISprite>("Top/DuanBK");
        m_SpDuan1 = this.GetChild<UISprite>("Top/DuanBK/Sp_Duan1");
        m_SpDuan2 = this.GetChild<UISprite>("Top/DuanBK/Sp_Duan2");
        m_LblGrade = this.GetChild<UILabel>("Top/PlayerIcon/Lbl_Grade");

        m_BtnAddMoney = this.GetChild<UIButton>("Top/Money/Btn_AddMoney");
        EventDelegate.Add(m_BtnAddMoney.onClick, OnBtnAddMoneyEvent);
        m_LblMoney = this.GetChild<UILabel>("Top/Money/Lbl_Money");

        m_BtnAddJewel = this.GetChild<UIButton>("Top/Jewel/Btn_AddJewel");
        EventDelegate.Add(m_BtnAddJewel.onClick, OnBtnAddJewelEvent);
        m_LblJewel = this.GetChild<UILabel>("Top/Jewel/Lbl_Jewel");

        m_BtnNotice = this.GetChild<UIButton>("Top/Btn_Notice");
        EventDelegate.Add(m_BtnNotice.onClick, OnBtnNoticeEvent);

        m_BtnActivity = this.GetChild<UIButton>("Top/Btn_Activity");
        EventDelegate.Add(m_BtnActivity.onClick, OnBtnGiftEvent);

        m_BtnEmail = this.GetChild<UIButton>("Btn_Email");
        EventDelegate.Add(m_BtnEmail.onClick, OnBtnEmailEvent);
        // Envelope effect on the mail button: a pushed mail turns it on, and pressing the button
        // turns it off.
        m_ObjEffectMailTitle = GetChild("Btn_Email/effect_xinfeng");

        m_BtnSet = this.GetChild<UIButton>("Btn_Set");
        EventDelegate.Add(m_BtnSet.onClick, OnBtnSetEvent);

        m_SpMen = this.GetChild<UISprite>("Top/Sex/Men");
        m_SpWomen = this.GetChild<UISprite>("Top/Sex/Women");

        m_BtnDraw = this.GetChild<UIButton>("Top/Btn_Draw");
        EventDelegate.Add(m_BtnDraw.onClick, OnBtnDrawClick);
        //Down────────────────────────────
        m_BtnChat = this.GetChild<UIButton>("Down/Btn_Chat");
        EventDelegate.Add(m_BtnChat.onClick, OnBtnChatEvent);

        m_BtnFriend = this.GetChild<UIButton>("Btn_Friend");
        EventDelegate.Add(m_BtnFriend.onClick, OnBtnFriendEvent);

        m_BtnTroops = this.GetChild<UIButton>("Down/Btn_Troops");
        EventDelegate.Add(m_BtnTroops.onClick, OnBtnTropsEvent);

        // Btn_Recreation triggers OnBtnAthleticsEvent and Btn_Athletics triggers
        // OnBtnRecreationEvent; the handler, not the button name, decides the action.
        m_BtnRecreation = this.GetChild<UIButton>("Btn_Recreation");
        EventDelegate.Add(m_BtnRecreation.onClick, OnBtnAthleticsEvent);

        m_BtnAthletics = this.GetChild<UIButton>("Btn_Athletics");
        EventDelegate.Add(m_BtnAthletics.onClick, OnBtnRecreationEvent);

        m_BtnHatch = this.GetChild<UIButton>("Down/Btn_Hatch");
        EventDelegate.Add(m_BtnHatch.onClick, OnBtnHatchEvent);

        m_BtnSkin = this.GetChild<UIButton>("Btn_Skin");
        EventDelegate.Add(m_BtnSkin.onClick, OnBtnSkinEvent);

        m_BtnRank = this.GetChild<UIButton>("Btn_Rank");
        EventDelegate.Add(m_BtnRank.onClick, OnBtnRankEvent);

        m_BtnSign = this.GetChild<UIButton>("Btn_Sign");
        EventDelegate.Add(m_BtnSign.onClick, OnBtnSignEven);

        UIButton btnEndless = this.GetChild<UIButton>("Btn_Endless");
        EventDelegate.Add(btnEndless.onClick, OnBtnEndlessEvent);

        // Must run after every header widget above has been resolved, because it writes to all of
        // them.
        UpDatedate();

        // Added in Init and never removed in OnHide, so avatar changes are handled even while the
        // lobby is hidden.
        AddLogicEventListener(LogicEventType.PlayerChangeHeadImg);
    }

    protected override void OnShow()
    {
        // Rank, Sign and Draw visibility is rechecked on every show from the feature flags. Draw
        // also requires GamePlayer.IsDraw.
        m_BtnRank.gameObject.SetActive(IOSFunctionManager.Instance.IsOpenRank);
        m_BtnSign.gameObject.SetActive(IOSFunctionManager.Instance.IsOpenSign);
        m_BtnDraw.gameObject.SetActive(IOSFunctionManager.Instance.IsOpenLottery && GamePlayer.Instance.IsDraw);
        

        // Each type has a matching removal in OnHide.
        AddLogicEventListener(LogicEventType.ChangePlayerSet);
        AddLogicEventListener(LogicEventType.UpdateGold);
        AddLogicEventListener(LogicEventType.UpdateMoney);
        AddLogicEventListener(LogicEventType.Mails_InitMailsList);
        AddLogicEventListener(LogicEventType.Mails_OpenUI);
        AddLogicEventListener(LogicEventType.Mails_PushMails);
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.ChangePlayerSet);
        RemoveLogicEventListener(LogicEventType.UpdateGold);
        RemoveLogicEventListener(LogicEventType.UpdateMoney);
        RemoveLogicEventListener(LogicEventType.Mails_InitMailsList);
        RemoveLogicEventListener(LogicEventType.Mails_OpenUI);
        RemoveLogicEventListener(LogicEventType.Mails_PushMails);
    }

    protected override void OnDestroy()
    {
        
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.ChangePlayerSet)
        {
            UpDatedate();
        }
        else if (package.EventType == LogicEventType.UpdateGold)
        {
            // The jewel label shows GamePlayer.Gold, and the money label below shows
            // GamePlayer.Money.
            m_LblJewel.text = GamePlayer.Instance.Gold.ToString();
        }
        else if (package.EventType == LogicEventType.UpdateMoney)
        {
            m_LblMoney.text = GamePlayer.Instance.Money.ToString();
        }
        else if (package.EventType == LogicEventType.Mails_InitMailsList)
        {
            // The list reply's payload is a MailsData, and its addList count decides whether the
            // mail window opens.
            netData.MailsData data = (netData.MailsData)package.EventObject[0];
            ShowMailView(data.addList.Count);
        }
        else if (package.EventType == LogicEventType.Mails_OpenUI)
        {
            // Mails_OpenUI carries the mail count boxed as an int.
            int num = (int)package.EventObject[0];
            ShowMailView(num);
        }
        else if (package.EventType == LogicEventType.Mails_PushMails)
        {
            // A pushed mail only lights the envelope effect; it does not open the window.
            m_ObjEffectMailTitle.SetActive(true);
        }
        else if (package.EventType == LogicEventType.PlayerChangeHeadImg)
        {
            // Redraws the avatar with the square photo helper, while UpDatedate uses the round
            // one.
            UIHelper.SetSquarePhotoByUrl(m_PlayerIcon, GamePlayer.Instance.IconUrl);
        }
    }

    /// <summary>
    /// Rewrites the whole header from GamePlayer: avatar, level, money, jewels, rank badge and sex
    /// marker.
    /// </summary>
    private void UpDatedate()
    {
        UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, GamePlayer.Instance.IconUrl);

        m_LblGrade.text = GamePlayer.Instance.Lv.ToString();
        m_LblMoney.text = GamePlayer.Instance.Money.ToString();
        m_LblJewel.text = GamePlayer.Instance.Gold.ToString();

        // The player's Dan selects one rank row, which supplies the background and two badge
        // sprite names.
        RankDesc desc = DataManager.Instance.RankDescContainer.GetData(GamePlayer.Instance.Dan);
        m_SpDuanBK.spriteName = desc.m_setting;
        m_SpDuan1.spriteName = desc.m_rank;
        m_SpDuan2.spriteName = desc.m_rankNumber;

        // Sex 0 hides both markers, 1 shows the men marker, and any other value shows the women
        // marker (for example, 2 shows women).
        if (GamePlayer.Instance.Sex == 0)
        {
            m_SpMen.enabled = false;
            m_SpWomen.enabled = false;
        }
        else if (GamePlayer.Instance.Sex == 1)
        {
            m_SpMen.enabled = true;
            m_SpWomen.enabled = false;
        }
        else
        {
            m_SpMen.enabled = false;
            m_SpWomen.enabled = true;
        }
    }

    private void OnBtnDrawClick()
    {
        GUIManager.Instance.ShowView<DrawView>();
        GamePlayer.Instance.GetShareUrl();
    }

    private void OnBtnPlayerIcionEvent(UnityEngine.GameObject obj)
    {
        GUIManager.Instance.ShowView<PersonalInformationView>();
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendUpdateGiveList();
    }

    private void OnBtnNoticeEvent()
    {
        GUIManager.Instance.ShowView<NoticeView>();
    }

    private void OnBtnGiftEvent()
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().RequestActivity();
    }

    private void OnBtnSignEven()
    {
        GUIManager.Instance.ShowView<SignView>();
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSignInfo(1);
    }

    /// <summary>
    /// Only requests the list. The window opens later in ShowMailView, once Mails_InitMailsList
    /// arrives.
    /// </summary>
    private void OnBtnEmailEvent()
    {
        m_ObjEffectMailTitle.SetActive(false);
        GamePlayer.Instance.GetMailManager().ReqMailsListData();
    }

    private void ShowMailView(int num)
    {
        // A count of zero or less shows the NoMail mask instead of opening the window.
        if (num > 0)
        {
            GUIManager.Instance.ShowView<MailView>();
        }
        else
        {
            PopUIManager.Instance.ShowMask("NoMail");
        }
    }

    private void OnBtnSetEvent()
    {
        GUIManager.Instance.ShowView<SettingView>();
    }

    private void OnBtnChatEvent()
    {
        // Chat is reached through a forced logic event typed to ChatView, not through ShowView.
        LogicEventDispatcher.Instance.SendLogicEventForce<ChatView>(LogicEventType.EnterChat);
    }

    private void OnBtnFriendEvent()
    {
        GUIManager.Instance.ShowView<FriendView>();
    }

    private void OnBtnTropsEvent()
    {
        // Only writes a log line.
        Debuger.Log("OnBtnTropsEvent");
    }

    private void OnBtnRecreationEvent()
    {
        // GetShareUrl is called before the mode selection view opens, as it is in the draw, jewel
        // and battle handlers.
        GamePlayer.Instance.GetShareUrl();

        GUIManager.Instance.ShowView<SelectModeView>();
    }

    private void OnBtnAthleticsEvent()
    {
        GamePlayer.Instance.GetShareUrl();
        // Requests battle entry with an empty string argument.
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqEnterBattle(string.Empty);
    }

    private void OnBtnEndlessEvent()
    {
        // Enters the GameBattleLoc game state directly, with no network request.
        GameMain.Instance.EnterGameState<GameBattleLoc>();
    }

    private void OnBtnHatchEvent()
    {
        // Only writes a log line.
        Debuger.Log("OnBtnHatchEvent");
    }

    private void OnBtnSkinEvent()
    {
        GUIManager.Instance.ShowView<StoreView>();
    }

    private void OnBtnRankEvent()
    {
        GUIManager.Instance.ShowView<RankView>();
    }

    private void OnBtnAddJewelEvent()
    {
        GUIManager.Instance.ShowView<ShareView>();
        GamePlayer.Instance.GetShareUrl();
    }

    private void OnBtnAddMoneyEvent()
    {
        // Only writes a log line.
        Debuger.Log("OnBtnAddMoneyEvent");
    }

   
    
}
