/*
 * Shows a search box for finding a player by name, then a single result card with that player's
 * follow state, and toggles the follow state. Init binds the widgets once. OnShow subscribes to
 * four logic events, and OnHide unsubscribes from them. A SearchFriend event resets the panel to
 * the input box and stores the FriendView. A Search event fills the card from a UserData. The
 * follow button sends add or cancel requests, and the button changes only when the matching
 * AttentionAndBlack event returns.
 */
using System;
using UnityEngine;
using netData;

public class SearchPlayerView:IView
{
    private UISprite m_Mask;//背景遮罩
    private UIButton m_BtnHide;//隐藏
    private UIButton m_BtnFriendAttention;//搜索关注
    private UISprite m_SpAttention;
    private GameObject m_Attention;//关注
    private GameObject m_Attentioned;//已关注
    private GameObject m_Seach;//搜索界面
    private UIButton m_BtnSure;//搜索按钮
    private UIInput m_BtnLbl;//查询
    private UIGrid m_SearchGrid;//显示区域
    private UILabel m_LblName;//名字
    private UITexture m_Texture;//头像
    private UILabel m_LblPlace;//地区
    private UILabel m_LblOnLine;//在线状态
    private GameObject m_Men;//男
    private GameObject m_Women;//女
    private UILabel m_LblGrade;//等级
    private FriendView m_FriendView;
    private UserData m_UserData;

    protected override void Init()
    {
        m_Layer = UILayer.Layer2;
        m_StackMode = StackMode.Overlay;
       
        m_Mask= this.GetChild<UISprite>("Mask");
        UIEventListener.Get(m_Mask.gameObject).onClick = OnBtnCloseEvent;
        
        m_BtnHide= this.GetChild<UIButton>("Btn_Hide");
        EventDelegate.Add(m_BtnHide.onClick, OnBtnHideClick);

        m_BtnFriendAttention = this.GetChild<UIButton>("SearchFriend/Btn_Attention");
        EventDelegate.Add(m_BtnFriendAttention.onClick, OnBtnFriendAttentionEvent);
        m_SpAttention = m_BtnFriendAttention.GetComponent<UISprite>();
        m_Attention = GetChild("SearchFriend/Btn_Attention/Lbl_Attention");
        m_Attentioned = GetChild("SearchFriend/Btn_Attention/Lbl_Attentioned");
       
        m_Seach = GetChild("SearchFriend/Search");
        m_BtnSure = this.GetChild<UIButton>("SearchFriend/Search/Btn_Sure");
        EventDelegate.Add(m_BtnSure.onClick, OnBtnSuerEvent);
        m_BtnLbl = this.GetChild<UIInput>("SearchFriend/Search/Btn_Lbl");
        m_SearchGrid = this.GetChild<UIGrid>("SearchFriend/Grid");
        // The card labels all come from the single "Template" row under the grid, so the view
        // shows at most one result at a time.
        m_LblName = this.GetChild<UILabel>("SearchFriend/Grid/Template/Lbl_Name");
        m_LblPlace= this.GetChild<UILabel>("SearchFriend/Grid/Template/Lbl_Place");
        m_LblOnLine = this.GetChild<UILabel>("SearchFriend/Grid/Template/Lbl_OnLine");
        m_Texture= this.GetChild<UITexture>("SearchFriend/Grid/Template/PlayerIcon");
        m_Men = GetChild("SearchFriend/Grid/Template/Sex/Men");
        m_Women = GetChild("SearchFriend/Grid/Template/Sex/Women");
        m_LblGrade = this.GetChild<UILabel>("SearchFriend/Grid/Template/PlayerIcon/Lbl_Grade");
        
    }

    protected override void OnShow()
    {
        AddLogicEventListener(LogicEventType.Search);
        AddLogicEventListener(LogicEventType.AttentionAndBlack);
        AddLogicEventListener(LogicEventType.SearchFriend);
        AddLogicEventListener(LogicEventType.CloseUI);
    }

    protected override void OnHide()
    {
       
        RemoveLogicEventListener(LogicEventType.Search);
        RemoveLogicEventListener(LogicEventType.AttentionAndBlack);
        RemoveLogicEventListener(LogicEventType.SearchFriend);
        RemoveLogicEventListener(LogicEventType.CloseUI);
       
    }

   
    public override void OnReceiveLogicEvent(EventPackage package)
    {
        // Runs for every event type, including CloseUI just before it hides.
        ActiveShow(true);
        if (package.EventType == LogicEventType.Search)
        {
            m_Seach.SetActive(false);
            m_SearchGrid.gameObject.SetActive(true);
            m_BtnFriendAttention.gameObject.SetActive(true);
            m_UserData = package.EventObject[0] as UserData;
            // The stored UserData is reused later by the follow button and by AttentionAndBlack,
            // so it must be assigned before either can act.
            if (m_UserData.isInteract)
            {
                // "btn_zhu2" pairs with the followed label and "btn_zhu1" with the follow label;
                // both the current sprite and normalSprite are set so the button keeps the look
                // after hover or press.
                m_SpAttention.spriteName = "btn_zhu2";
                m_BtnFriendAttention.normalSprite = "btn_zhu2";
                m_Attention.SetActive(false);
                m_Attentioned.SetActive(true);
            }
            else
            {
                m_SpAttention.spriteName = "btn_zhu1";
                m_BtnFriendAttention.normalSprite = "btn_zhu1";
                m_Attention.SetActive(true);
                m_Attentioned.SetActive(false);
            }
            UpdataTemplate();
        }
        else if(package.EventType == LogicEventType.AttentionAndBlack)
        {
            SocialOperate operate = package.EventObject[0] as SocialOperate;
            // Operations for any other player are ignored, so only the shown card reacts.
            if (operate.cid == m_UserData.cid)
            {
                // The float appears only when the state really changes. For example, if the card
                // shows followed (activeSelf true) and isConcern is false, "Prompt2" is shown; a
                // repeat of the current state is silent.
                if (operate.isConcern != m_Attentioned.activeSelf)
                {
                    if (operate.isConcern)
                    {
                        PopUIManager.Instance.ShowFloat("Prompt1");
                    }
                    else
                    {
                        PopUIManager.Instance.ShowFloat("Prompt2");
                    }
                }
                if (operate.isConcern)
                {
                    m_Attention.SetActive(false);
                    m_Attentioned.SetActive(true);
                    m_SpAttention.spriteName = "btn_zhu2";
                    m_BtnFriendAttention.normalSprite = "btn_zhu2";
                }
                else
                {
                    m_Attention.SetActive(true);
                    m_Attentioned.SetActive(false);
                    m_SpAttention.spriteName = "btn_zhu1";
                    m_BtnFriendAttention.normalSprite = "btn_zhu1";
                }
                // Runs after the card is updated, on the FriendView stored by the SearchFriend
                // event.
                m_FriendView.SetSign();
            }
        }else if(package.EventType == LogicEventType.SearchFriend)
        {
            // Resets the panel first, then keeps the sender so later follow changes can be passed
            // on to it.
            Updatedate();
            m_FriendView = (FriendView)package.EventObject[0];
        }
        else if(package.EventType==LogicEventType.CloseUI)
        {
            Hide();
        }
        
    }

    /// <summary>
    /// Returns to the input state: the result card and follow button are hidden, and the input text
    /// is cleared.
    /// </summary>
    public void Updatedate()
    {
        m_BtnFriendAttention.gameObject.SetActive(false);
        m_Seach.SetActive(true);
        m_SearchGrid.gameObject.SetActive(false);
        m_BtnLbl.value = null;
    }

    
    private void UpdataTemplate()
    {
        m_LblName.text = m_UserData.name;
        // A region of 0 has no province entry, so the "UnknownArea" text is used instead.
        if (m_UserData.region != 0)
        {
            m_LblPlace.text = DataManager.Instance.ProvincialContainer.GetProvinceById(m_UserData.region);
        }
        else
        {
            m_LblPlace.text = UIHelper.GetLanguageText("UnknownArea");
        }
        // A sex of 0 hides both icons, 1 shows the men icon, and any other value shows the women
        // icon.
        if (m_UserData.sex == 0)
        {
            m_Women.SetActive(false);
            m_Men.SetActive(false);
        }
        else if(m_UserData.sex == 1)
        {
            m_Women.SetActive(false);
            m_Men.SetActive(true);
        }
        else
        {
            m_Women.SetActive(true);
            m_Men.SetActive(false);
        }
        UIHelper.SetRoundPhotoByUrl(m_Texture, m_UserData.iconUrl);
        // A non-zero offTime means offline; UIHelper writes the label text from it and the colour
        // goes grey.
        if (m_UserData.offTime != 0)
        {
            UIHelper.ShowStateByOffTime(m_UserData.offTime, m_LblOnLine);
            m_LblOnLine.color = Color.gray; 
        }
        else
        {
           m_LblOnLine.text = UIHelper.GetLanguageText("Online");
            // The online colour in 0–1 channels is about (0.749, 0.522, 0.439).
            m_LblOnLine.color = new Color(191F / 255, 133F / 255, 112F / 255);
        }
        m_LblGrade.text = m_UserData.lv.ToString();
    }
    public override EscapeState OnEscape()
    {
        return EscapeState.Hide;
    }

    private void OnBtnHideClick()
    {
        // Shares the mask's close path so both buttons trigger the same refresh.
        OnBtnCloseEvent(m_Mask.gameObject);
    }
    private void OnBtnCloseEvent(GameObject obj)
    {
        // For m_ShowIndex 1, 2 or 3, the matching PlayerNetLogic request is sent before hiding;
        // any other index only hides.
        if (GamePlayer.Instance.GetFriendManager.m_ShowIndex == 1)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendFans();
        }else if(GamePlayer.Instance.GetFriendManager.m_ShowIndex == 2)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendEnemy();
        }else if(GamePlayer.Instance.GetFriendManager.m_ShowIndex == 3)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendBlacklist();
        }
        Hide();
    }

    private void OnBtnSuerEvent()
    {
        // Only plain spaces are removed, so " a b " becomes "ab"; other whitespace stays.
        string userName = m_BtnLbl.value.Replace(" ", string.Empty);

        // An input that is empty after trimming sends nothing and shows no message.
        if (userName == string.Empty)
        {
            return;
        }

        // IsMatch takes the name by ref, so the name sent below is whatever the call leaves in
        // userName.
        if (DataManager.Instance.FilterWordContainer.IsMatch(ref userName) == true)
        {
            PopUIManager.Instance.ShowMask("RoleNameInvalid");
            return;
        }

        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendSearchFriend(userName);
    }

    private void OnBtnFriendAttentionEvent()
    {
        // The visible "follow" label means the player is not yet followed. The view itself is not
        // changed here; it waits for the AttentionAndBlack event.
        if(m_Attention.activeSelf == true)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendAddAttention(m_UserData.cid);
        }
        else
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendCancelAttention(m_UserData.cid);
        }
    }
}
