/*
 * Shows a paged contribution ranking for one player, six entries per page, as a Layer2 overlay. A
 * FansRank event stores the cid whose ranking is shown, and each GetGiveList event delivers one
 * page of GiveUsersData. UpdateFans renders that page into pooled row templates and uses its total
 * to set the page buttons and the page label. The page buttons change m_Page first and then ask
 * the server for that page, so the screen only redraws when the reply arrives. Closing by mask,
 * button or a row click resets m_Page to 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using netData;

public class FansRankView:IView
{
    //背景遮罩
    private UISprite m_Mask;
    //关闭按钮
    private UIButton m_BtnHide;

    //贡献榜模板
    private GameObject m_FansRankTemplatet;
    private UIGrid m_Grid;

    //上一页按钮
    private UIButton m_BtnPageUp;
    private UILabel m_LblPageUp;
    //下一页按钮
    private UIButton m_BtnPageDown;
    private UILabel m_LblPageDown;
    private UILabel m_LblPages;

    //贡献榜
    private GiveUsersData m_GiveUsersData;

    //当前页
    private int m_Page = 0;

    //贡献榜列表
    private List<FansRankTemplate> m_FansRankList = new List<FansRankTemplate>();

    /// <summary>
    /// Cid from the latest FansRank event, sent with every page request.
    /// </summary>
    private string m_Cid;

    protected override void Init()
    {
        m_Layer = UILayer.Layer2;
        m_StackMode = StackMode.Overlay;

        m_Mask = GetChild<UISprite>("Mask");
        UIEventListener.Get(m_Mask.gameObject).onClick = OnBtnCloseEvent;

        m_BtnHide = GetChild<UIButton>("Btn_Hide");
        EventDelegate.Add(m_BtnHide.onClick, OnBtnHideClick);

        m_FansRankTemplatet = GetChild("FansRank/Grid/Template");
        m_Grid = GetChild<UIGrid>("FansRank/Grid");
        m_BtnPageUp = GetChild<UIButton>("FansRank/Btn_PageUp");
        m_LblPageUp = GetChild<UILabel>("FansRank/Lbl_PageUp");
        EventDelegate.Add(m_BtnPageUp.onClick, OnBtnPageUpClick);
        m_BtnPageDown = GetChild<UIButton>("FansRank/Btn_PageDown");
        m_LblPageDown = GetChild<UILabel>("FansRank/Lbl_PageDown");
        EventDelegate.Add(m_BtnPageDown.onClick, OnBtnPageDownClick);
        m_LblPages = GetChild<UILabel>("FansRank/Lbl_Pages");
    }

    protected override void OnShow()
    {
        // Both listeners live only while the view is shown; OnHide removes them, so replies
        // arriving while hidden are not handled here.
        AddLogicEventListener(LogicEventType.FansRank);
        AddLogicEventListener(LogicEventType.GetGiveList);
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.GetGiveList);
        RemoveLogicEventListener(LogicEventType.FansRank);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.GetGiveList)
        {
            m_GiveUsersData = package.EventObject[0] as GiveUsersData;
            UpdateFans();
        }
        else if (package.EventType == LogicEventType.FansRank)
        {
            m_Cid = package.EventObject[0] as string;
        }
    }

    //更新列表
    private void UpdateFans()
    {
        int pages = 0;
        // Pages is total divided by six, rounded up: total 13 gives 13/6 = 2 with remainder 1, so
        // 3 pages; total 12 gives 2; total 0 gives 0.
        if ((m_GiveUsersData.total % 6) == 0)
        {
            pages = m_GiveUsersData.total / 6;
        }
        else
        {
            pages = (m_GiveUsersData.total / 6) + 1;
        }

        // Page up is disabled on the first page by turning off its collider, not only by
        // recoloring it.
        if (m_Page < 1)
        {
            UIHelper.SetButtonColor(m_BtnPageUp, Color.black);
            m_BtnPageUp.GetComponent<BoxCollider>().enabled = false;
            m_LblPageUp.effectColor = Color.gray;
        }
        else
        {
            UIHelper.SetButtonColor(m_BtnPageUp, Color.white);
            m_BtnPageUp.GetComponent<BoxCollider>().enabled = true;
            m_LblPageUp.effectColor = new Color(0.753f,0.490f, 0.031f);
        }

        // With 0 pages the bound is -1, so page down is disabled even on page 0.
        if (m_Page >= (pages - 1))
        {
            UIHelper.SetButtonColor(m_BtnPageDown, Color.black);
            m_BtnPageDown.GetComponent<BoxCollider>().enabled = false;
            m_LblPageDown.effectColor = Color.gray;
        }
        else
        {
            UIHelper.SetButtonColor(m_BtnPageDown, Color.white);
            m_BtnPageDown.GetComponent<BoxCollider>().enabled = true;
            m_LblPageDown.effectColor = new Color(0.753f, 0.490f, 0.031f);
        }

        // Hide every pooled row first so a short page does not leave rows from a longer previous
        // page visible; Updata shows again only the rows it fills.
        HideFansRankList();
        for (int i = 0; i < m_GiveUsersData.giveUserList.Count; i++)
        {
            // Clone only while the pool is smaller than this page, so row i exists before it is
            // indexed below.
            if (m_FansRankList.Count < m_GiveUsersData.giveUserList.Count)
            {
                FansRankTemplate item = CloneGroup<FansRankTemplate>(this, m_FansRankTemplatet);
                m_FansRankList.Add(item);
            }

            m_FansRankList[i].Updata(m_GiveUsersData.giveUserList[i]);
        }
        m_Grid.Reposition();

        // An empty ranking still reads "1/1" rather than "1/0".
        if (pages != 0)
        {
            m_LblPages.text = (m_Page + 1).ToString() + "/" + pages.ToString();
        }
        else
        {
            m_LblPages.text = (m_Page + 1).ToString()+"/"+1;
        }
    }

    public override EscapeState OnEscape()
    {
        return EscapeState.Hide;
    }

    private void OnBtnHideClick()
    {
        OnBtnCloseEvent(m_Mask.gameObject);
    }

    private void OnBtnCloseEvent(GameObject obj)
    {
        m_Page = 0;
        Hide();
    }

    //上一页
    private void OnBtnPageUpClick()
    {
        if (m_Page < 1)
        {
            return;
        }

        // The page changes before the reply arrives; the buttons and label are refreshed by
        // UpdateFans when GetGiveList comes back.
        m_Page--;
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendGetGiveList(m_Cid, m_Page);
    }

    //下一页
    private void OnBtnPageDownClick()
    {
        // A page with fewer than six entries is treated as the last one, independent of the
        // computed page count.
        if (m_GiveUsersData.giveUserList.Count < 6)
        {
            return;
        }

        m_Page++;
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendGetGiveList(m_Cid, m_Page);
    }

    //隐藏全部贡献榜
    private void HideFansRankList()
    {
        for (int i = 0; i < m_FansRankList.Count; i++)
        {
            m_FansRankList[i].Hide();
        }
    }

    //贡献模板
    private class FansRankTemplate : IGroup
    {
        //玩家图标
        private UITexture m_PlayerIcon;
        //玩家等级标签
        private UILabel m_LblGrade;
        //玩家姓名标签
        private UILabel m_LblName;
        //魅力值标签
        private UILabel m_LblValue;
        //男
        private GameObject m_Men;
        //女
        private GameObject m_Women;

        //父类界面
        private FansRankView m_Parent;

        //玩家Cid
        private string m_Cid;

        protected override void Init(IControlContiner ownerContainer)
        {
            // The owner is the FansRankView that cloned this row, used to close it after a click.
            m_Parent = ownerContainer as FansRankView;
            
            m_PlayerIcon = UIHelper.GetChild<UITexture>(m_UIGameObj, "PlayerIcon");
            UIEventListener.Get(m_PlayerIcon.gameObject).onClick = OnPlayerIconEvent;
            m_LblGrade = UIHelper.GetChild<UILabel>(m_UIGameObj, "PlayerIcon/Lbl_Grade");
            m_LblName = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Name");
            m_LblValue = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Value");
            m_Men = UIHelper.GetChild(m_UIGameObj, "Sex/Man");
            m_Women = UIHelper.GetChild(m_UIGameObj, "Sex/Woman");
        }

        public void Updata(GiveUserData data)
        {
            Show();
            m_Cid = data.cid;
            m_LblGrade.text = data.lv.ToString();
            m_LblName.text = data.name;
            m_LblValue.text = data.charm.ToString();
            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, data.iconUrl);

            // sex 0 hides both markers, 1 shows the male marker, and any other value shows the
            // female one.
            if (data.sex == 0)
            {
                m_Men.SetActive(false);
                m_Women.SetActive(false);  
            }
            else if (data.sex == 1)
            {
                m_Men.SetActive(true);
                m_Women.SetActive(false);  
            }
            else
            {
                m_Men.SetActive(false);
                m_Women.SetActive(true);
            }
        }

        private void OnPlayerIconEvent(GameObject obj)
        {
            // Clicking one's own row does nothing; otherwise the player's details are requested
            // and the ranking closes at page 0, setting the parent's private field directly as a
            // nested class may.
            if (m_Cid != GamePlayer.Instance.Cid)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
                m_Parent.m_Page = 0;
                m_Parent.Hide();
            }
        }
    }
}
