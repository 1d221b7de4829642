/*
 * A mail window with two panes. The left pane lists the player's mails as pooled row objects, and
 * the right pane shows one mail's text, sender, time and merged awards. Row clicks and the delete
 * and claim buttons only send requests to the mail manager. The view redraws when the matching
 * logic events come back, reading fresh data from the manager instead of the event payload; only
 * the detail event's payload (the mail id) is used. That id is kept in the manager's
 * m_DetailMailId so the claim button and the prize-back event act on the mail that is open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using netData;

public class MailView : IView
{   
    public GameObject m_ObjMailLeft;
    public GameObject m_ObjMailRight;
    private UIGrid m_AwardGrid;
    /// <summary>
    /// Prototype row under the mail grid; CloneGroup copies it once for each pooled Mail row.
    /// </summary>
    private GameObject m_Template;
    private UIGrid m_MailGrid;
	private UILabel m_LblTitle;
	private UILabel m_LblTime;
	private UILabel m_LblDesc;
    private UILabel m_LblPeople;
	private GameObject m_ObjGet;
	private GameObject m_ObjHaveGet;
	/// <summary>
	/// Prototype award cell under the prize grid, cloned into m_AwardList as more award slots are
	/// needed.
	/// </summary>
	private GameObject m_ObjTemplate;
    private UIScrollView m_ScrollContent;

    #region Mail List Struct MailGroupMgr MailAwardGroupMgr
    /// <summary>
    /// Both pools only grow: rows are reused across refreshes, and rows beyond the current data are
    /// hidden, not destroyed.
    /// </summary>
    private List<AwardMail> m_AwardList = new List<AwardMail>();
    private List<Mail> m_MailList = new List<Mail>();
    #endregion

    /// <summary>
    /// Sets the stacking mode and layer, then resolves every child widget once for the life of the
    /// view.
    /// </summary>
    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;
        m_Layer = UILayer.Layer1;
        InitNGUI();
    }

    private void InitNGUI()
    {       
        // Every path is relative to the view root and must match the prefab hierarchy exactly.
        m_ObjMailLeft = GetChild("informa/left");
        m_ObjMailRight = GetChild("informa/right");
        m_Template = GetChild("informa/left/ScrollView/UIGrid/mail");
        UIEventListener.Get(GetChild("informa/left/btnDelAll")).onClick += OnClickDelAll;
        UIEventListener.Get(GetChild("informa/left/btnGetAll")).onClick += OnClickGetAll;
        m_MailGrid = GetChild<UIGrid>("informa/left/ScrollView/UIGrid");
        UIEventListener.Get(GetChild("informa/left/BtnClose")).onClick += new UIEventListener.VoidDelegate(CloseView);
		UIEventListener.Get(GetChild("informa/right/close")).onClick += OnClickMailRightClose;
		m_ObjGet = GetChild("informa/right/bottom/bottom/btnGet");
		UIEventListener.Get(m_ObjGet).onClick += OnClickGet;
		m_ObjHaveGet = GetChild("informa/right/bottom/bottom/haveGet");
        m_ScrollContent = GetChild<UIScrollView>("informa/right/bottom/bottom/contentPanel");
		m_LblDesc = GetChild<UILabel>("informa/right/bottom/bottom/contentPanel/title");
        m_LblTime = GetChild<UILabel>("informa/right/top/time");
        m_LblTitle = GetChild<UILabel>("informa/right/top/title");
        m_LblPeople = GetChild<UILabel>("informa/right/top/people");
		m_AwardGrid = GetChild<UIGrid>("informa/right/bottom/bottom/prizeObj/prizeGrid");
		m_ObjTemplate = GetChild("informa/right/bottom/bottom/prizeObj/prizeGrid/prizeTemplate");
        // The sender label stays hidden until SetMailDetailInfo fills it and turns it on for the
        // first opened mail.
        m_LblPeople.gameObject.SetActive(false);
    }

    protected override void OnShow()
    {
        // Each opening starts on the list with the detail pane closed; the pane opens again only
        // on SeeMailInfo.
        m_ObjMailLeft.SetActive(true);
        m_ObjMailRight.SetActive(false);
        // Each type added here has a matching removal in OnHide, so a new event type needs both
        // lines or it keeps firing while hidden.
        AddLogicEventListener(LogicEventType.SeeMailInfo);
        AddLogicEventListener(LogicEventType.Mails_PushMails);
        AddLogicEventListener(LogicEventType.Mails_OpenUI);
        AddLogicEventListener(LogicEventType.Mails_InitMailsList);
        AddLogicEventListener(LogicEventType.Mails_GetItems);
        AddLogicEventListener(LogicEventType.Mails_DetailInfo);
        AddLogicEventListener(LogicEventType.Mails_DeleteMail);
        AddLogicEventListener(LogicEventType.Standard_PrizeBack);
    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        // All three list events ignore their payload and rebuild the rows from the manager's
        // current list.
        if (package.EventType == LogicEventType.Mails_InitMailsList || package.EventType == LogicEventType.Mails_OpenUI ||
                package.EventType == LogicEventType.Mails_PushMails)
        {  
            SetMainUIData(GamePlayer.Instance.GetMailManager().GetMailsListData());
        }
        else if (package.EventType == LogicEventType.Mails_DetailInfo)
        {
            // The first payload element is unboxed as long, so the sender must box a long or the
            // cast throws InvalidCastException.
            long mailId = (long)package.EventObject[0];
            // Stored on the manager so OnClickGet and the Standard_PrizeBack branch know which
            // mail is currently open.
            GamePlayer.Instance.GetMailManager().m_DetailMailId = mailId;       
            SetMailDetailInfo(mailId);
            // The list is redrawn as well, so row state such as read marks follows the manager's
            // data after the detail arrives.
            SetMainUIData(GamePlayer.Instance.GetMailManager().GetMailsListData());
        }
        else if (package.EventType == LogicEventType.Mails_DeleteMail)
        {
            SetMainUIData(GamePlayer.Instance.GetMailManager().GetMailsListData());
        }
        else if (package.EventType == LogicEventType.Mails_GetItems)
        {
            SetMainUIData(GamePlayer.Instance.GetMailManager().GetMailsListData());
        }
        else if (package.EventType == LogicEventType.Standard_PrizeBack)
        {
            // 显示领取物品的信息
            if (GamePlayer.Instance.GetMailManager().m_DetailMailId != 0)
            {
                SetMailDetailInfo(GamePlayer.Instance.GetMailManager().m_DetailMailId);
            }          
        }
        else if (package.EventType == LogicEventType.SeeMailInfo)
        {
            // Only opens the pane; its contents arrive later with Mails_DetailInfo.
            m_ObjMailRight.SetActive(true);
        }
    }

	private void OnClickMailRightClose(GameObject obj)
	{
        AudioManager.Instance.Play2DSound("open");
        m_ObjMailRight.SetActive(false);
	}
	private void OnClickGet(GameObject obj)
	{
        AudioManager.Instance.Play2DSound("click");
		MailManager mailMgr = GamePlayer.Instance.GetMailManager();
        List<long> ids = new List<long>();
        // Claims just the open mail, sent as a one-element id list.
        ids.Add(GamePlayer.Instance.GetMailManager().m_DetailMailId);
        mailMgr.ReqGetMailAward(ids);
	}

    /// <summary>
    /// Grows the row pool to the data size, writes the data into the visible rows and hides the
    /// surplus rows. Example: with 3 pooled rows and 5 mails, rows 3 and 4 are cloned, then rows
    /// 0–4 are updated; with 2 mails, rows 0–1 are updated and row 2 is hidden.
    /// </summary>
    private void SetMainUIData(List<MailData> dataList)
    {
        int num = dataList.Count;
        if (m_MailList.Count <= num)
        {
            for (int i = m_MailList.Count; i < num; i++)
            {
                // Each clone is appended, so index i always lines up with dataList[i].
                Mail m = CloneGroup<Mail>(m_Template);
                m_MailList.Add(m);
                m_MailList[i].UpdateMail(dataList[i]);
            }
        }
        for (int i = 0; i < m_MailList.Count; i++)
        {
            if (i < num)    
            {
                m_MailList[i].UpdateMail(dataList[i]);
            }
            else
            {
                m_MailList[i].Hide();
            }
        }
        // Re-lays out the grid after rows were shown or hidden.
        m_MailGrid.Reposition();
    }
    
    /// <summary>
    /// Collects every mail whose mailAttach is not 1, so mails with mailAttach 1 are never deleted
    /// in bulk. If nothing qualifies, only the NoMailToDel mask appears and no request is sent.
    /// </summary>
    private void OnClickDelAll(GameObject obj)
    {
        AudioManager.Instance.Play2DSound("click");
        List<long> ids = new List<long>();
        List<MailData> mailList = GamePlayer.Instance.GetMailManager().GetMailsListData();
        for (int i = 0; i < mailList.Count; i++)
        {
            if (mailList[i].mailAttach != 1)
            {
                ids.Add(mailList[i].id);
            }           
        }
        if (ids.Count > 0)
        {
            GamePlayer.Instance.GetMailManager().ReqDeleteMail(ids);
        }
        else
        {
            PopUIManager.Instance.ShowMask("NoMailToDel");
        }
    }

    /// <summary>
    /// The mirror of OnClickDelAll: it claims every mail whose mailAttach is 1, or shows
    /// NoMailToGet and sends nothing.
    /// </summary>
    private void OnClickGetAll(GameObject obj)
    {
        AudioManager.Instance.Play2DSound("click");
        List<long> ids = new List<long>();
        List<MailData> mailList = GamePlayer.Instance.GetMailManager().GetMailsListData();
        for (int i = 0; i < mailList.Count; i++)
        {
            if (mailList[i].mailAttach == 1)
            {
                ids.Add(mailList[i].id);
            }
        }
        if (ids.Count > 0)
        {
            GamePlayer.Instance.GetMailManager().ReqGetMailAward(ids);
        }
        else
        {
            PopUIManager.Instance.ShowMask("NoMailToGet");
        }      
    }


    private void CloseView(GameObject obj)
    {
        Hide();
    }

    /// <summary>
    /// Fills the right pane for the mail whose id is given. If GetMailDataById returns null, the
    /// first field access throws NullReferenceException.
    /// </summary>
    public void SetMailDetailInfo(long mailId)
    {
        MailData data = GamePlayer.Instance.GetMailManager().GetMailDataById(mailId);
         
        // When awardList is null, every award row is hidden.
        if (data.awardList != null)
        {
            // 合并奖励
            List<AwardData> awardList = data.awardList;
            // Awards are merged before display, so the row count follows the merged list, not the
            // raw one.
            awardList = UIHelper.GetMergeAwardList(awardList);
            for (int i = 0; i < awardList.Count; i++)
            {
                // Clones a new cell only when the pool is shorter than the award index; otherwise
                // the existing cell is rewritten and shown again.
                if (m_AwardList.Count <= i)
                {
                    AwardMail am = CloneGroup<AwardMail>(m_ObjTemplate);
                    am.ShowIcon();
                    am.UpdateAward(awardList[i]);
                    m_AwardList.Add(am);
                }
                else
                {                    
                    m_AwardList[i].UpdateAward(awardList[i]);
                    m_AwardList[i].ShowIcon();
                }
            }
            // Hides pooled cells past the merged count. Example: 4 pooled cells and 2 awards leave
            // cells 2 and 3 hidden.
            for (int i = awardList.Count; i < m_AwardList.Count; i++)
            {
                m_AwardList[i].Hide();
            }
        }
        else
        {
            for (int i = 0; i < m_AwardList.Count; i++)
            {
                m_AwardList[i].Hide();
            }
        }

        // The mail text uses <br> for line breaks, and the label needs real newlines.
        m_LblDesc.text = data.mailText.Replace("<br>", "\n");
        m_LblTime.text = CommonHelper.GetMailTime(data.mailTime);
        m_LblTitle.text = data.mailTitle;

        m_LblPeople.text = data.sender;
        m_LblPeople.gameObject.SetActive(true);

        // mailAttach 1 shows the Get button; any other value shows the already-got marker.
        if (data.mailAttach == 1)
        {
            m_ObjGet.SetActive(true);
            m_ObjHaveGet.SetActive(false);
        }
        else
        {
            m_ObjGet.SetActive(false);
            m_ObjHaveGet.SetActive(true);
        }
        m_AwardGrid.Reposition();
        // Resets the text scroll view, so a newly opened mail does not keep the previous mail's
        // scroll offset.
        m_ScrollContent.ResetPosition();
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.SeeMailInfo);
        RemoveLogicEventListener(LogicEventType.Mails_DeleteMail);
        RemoveLogicEventListener(LogicEventType.Mails_DetailInfo);
        RemoveLogicEventListener(LogicEventType.Mails_GetItems);
        RemoveLogicEventListener(LogicEventType.Mails_InitMailsList);
        RemoveLogicEventListener(LogicEventType.Mails_OpenUI);
        RemoveLogicEventListener(LogicEventType.Mails_PushMails);
        RemoveLogicEventListener(LogicEventType.Standard_PrizeBack);
    }

    /// <summary>
    /// One pooled list row. Its mail id is stored as the GameObject name and parsed back when the
    /// row is clicked or deleted.
    /// </summary>
    class Mail : IGroup
    {
        private UILabel m_Lbltitle;
        private UILabel m_LblTime;
        private GameObject m_ObjHave;
        private GameObject m_ObjNo;
        private UILabel m_LblPeople;

        private UILabel m_LblReadPeople;
        private GameObject m_ObjHaveRead;
        private GameObject m_ObjNotRead;

        #region GameObject Type

        /// <summary>
        /// The "no" child deletes this mail, and a click anywhere on the row opens its detail.
        /// </summary>
        protected override void Init()
        {
            m_LblTime = UIHelper.GetChild<UILabel>(m_UIGameObj, "time");
            m_Lbltitle = UIHelper.GetChild<UILabel>(m_UIGameObj, "title");
			m_ObjHave = UIHelper.GetChild(m_UIGameObj, "icon");
            m_ObjNo = UIHelper.GetChild(m_UIGameObj, "no");
            UIEventListener.Get(m_ObjNo).onClick += OnClickDel;
            m_LblPeople = UIHelper.GetChild<UILabel>(m_UIGameObj, "notRead/people");
            UIEventListener.Get(m_UIGameObj).onClick += OnClickMail;

            m_ObjHaveRead = UIHelper.GetChild(m_UIGameObj, "read");
            m_LblReadPeople = UIHelper.GetChild<UILabel>(m_UIGameObj, "read/people");
            m_ObjNotRead = UIHelper.GetChild(m_UIGameObj, "notRead");
        }
        #endregion

        #region UI Operations
        public void UpdateMail(MailData mailData)
        {
            // Reactivates the row, because SetMainUIData may have hidden it during an earlier
            // refresh.
            m_UIGameObj.SetActive(true);
            // The id is written to the name here; GetMailId, OnClickDel and OnClickMail depend on
            // it parsing as a long.
            m_UIGameObj.name = mailData.id.ToString();
            m_LblTime.text = CommonHelper.GetMailTime(mailData.mailTime);
            m_Lbltitle.text = mailData.mailTitle;
            m_LblPeople.text = mailData.sender;
            m_LblReadPeople.text = mailData.sender;
            // mailAttach 0 and 2 show the delete control. Any other value, including 1, shows the
            // icon instead, so those rows offer no single delete.
            if (mailData.mailAttach == 0)
            {
                m_ObjNo.SetActive(true);
                m_ObjHave.SetActive(false);
            }
            else if (mailData.mailAttach == 2)
            {
                m_ObjNo.SetActive(true);
                m_ObjHave.SetActive(false);
            }
            else
            {
                m_ObjNo.SetActive(false);
                m_ObjHave.SetActive(true);
            }

            // The read flag switches between the read and notRead sub-objects (each with its own
            // sender label) and sets the text color.
            if (mailData.mailRead)
            {
                m_ObjHaveRead.SetActive(true);
                m_ObjNotRead.SetActive(false);
                SetMailReadState(true);
            }
            else
            {
                m_ObjHaveRead.SetActive(false);
                m_ObjNotRead.SetActive(true);
                SetMailReadState(false);
            }
        }

        #endregion

        #region About Event
        /// <summary>
        /// long.Parse throws FormatException if the name was never set by UpdateMail.
        /// </summary>
        public long GetMailId()
        {
            return long.Parse(m_UIGameObj.name);
        }

        private void OnClickDel(GameObject obj)
        {
            AudioManager.Instance.Play2DSound("click");
            long mailId = long.Parse(m_UIGameObj.name);
            List<long> ids = new List<long>();
            ids.Add(mailId);
            GamePlayer.Instance.GetMailManager().ReqDeleteMail(ids);
        }

        /// <summary>
        /// Both colors come from the mail manager, so all rows share one read and unread palette.
        /// </summary>
        private void SetMailReadState(bool isRead)
        {
            if (isRead)
            {
                m_LblTime.color = GamePlayer.Instance.GetMailManager().m_colorReaded;
                m_Lbltitle.color = GamePlayer.Instance.GetMailManager().m_colorReaded;

            }
            else if (!isRead)
            {
                m_LblTime.color = GamePlayer.Instance.GetMailManager().m_colorNotRead;
                m_Lbltitle.color = GamePlayer.Instance.GetMailManager().m_colorNotRead;
            }

        }

        /// <summary>
        /// Sends SeeMailInfo first so the pane opens, recolors the row as read locally before any
        /// reply, then requests the detail, which comes back as Mails_DetailInfo. obj is this row's
        /// own GameObject, so its name holds the id.
        /// </summary>
        private void OnClickMail(GameObject obj)
        {
            AudioManager.Instance.Play2DSound("click");
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.SeeMailInfo);
            SetMailReadState(true);
            long mailId = long.Parse(obj.name);
            GamePlayer.Instance.GetMailManager().ReqMailDetailInfo(mailId);
            
        }
        #endregion
    }

    /// <summary>
    /// One pooled award cell in the detail pane, showing an icon and an amount.
    /// </summary>
    class AwardMail : IGroup
    {
        private GameObject m_Obj;
        private UILabel m_LblNum;
        private UISprite m_SprIcon;
        #region GameObject Type

        protected override void Init()
        {
            m_Obj = m_UIGameObj;
            m_LblNum = UIHelper.GetChild<UILabel>(m_Obj, "Label");
            m_SprIcon = UIHelper.GetChild<UISprite>(m_Obj, "icon");
        }
        #endregion

        #region UI Operations
        /// <summary>
        /// Picks the icon and size by award type: type 2 uses icon_gold at 42×44, type 1 uses
        /// icon_zuanshi at 50×42, and type 3 looks up the item. Any other type keeps the previous
        /// icon and changes only the count.
        /// </summary>
        public void UpdateAward(AwardData award)
        {
            if (award.type == 2)
            {
                UIHelper.SetItemIcon(m_SprIcon, "icon_gold");
				m_SprIcon.width = 42;
				m_SprIcon.height = 44;
            }
            else if (award.type == 1)
            {
                UIHelper.SetItemIcon(m_SprIcon, "icon_zuanshi");
				m_SprIcon.width = 50;
				m_SprIcon.height = 42;
            }
            else if (award.type == 3)
            {
                // Type 3 awards are item templates looked up by tempID in the item table.
                ItemDesc desc = DataManager.Instance.ItemDescContainer.GetItemData(award.tempID);

                // Items with main type 1 and subtype 1 all share the icon_egg3 icon; every other
                // item uses its own resource code.
                if (desc.m_mainType == 1 && desc.m_subType == 1)
                {
                    UIHelper.SetItemIcon(m_SprIcon, "icon_egg3");
                }
                else
                {
                    UIHelper.SetItemIcon(m_SprIcon, desc.m_resCode);
                }

				m_SprIcon.width = 50;
				m_SprIcon.height = 50;
            }
            // 奖励数量文本
            m_LblNum.text = award.num.ToString();
        }

        // 如果隐藏就重新打开        
        public void ShowIcon()
        {
            m_Obj.SetActive(true);
        }
        #endregion       
    }
}
