/*
 * Drives the general chat tab: it shows the current chat room name and opens a channel picker from
 * its select button. On show it hides the picker and hands its own scroll view and grid to the
 * parent ChatView, whose SortByTime orders this grid.
 */
using UnityEngine;

public class ChatCommonGroup : IGroup
{
    private UILabel m_LblChannel;
    private UIScrollView m_Scroll;
    private UIGrid m_Grid;
    private ChatView m_Parent;
    private ChatSelectChannelGroup m_SelectChannel;

    protected override void Init(IControlContiner ownerContainer)
    {
        m_Parent = ownerContainer as ChatView;

        m_LblChannel = GetChild<UILabel>("Lbl_Channel");
        UIButton btnSelect = GetChild<UIButton>("Btn_Select");
        EventDelegate.Add(btnSelect.onClick, OnBtnSelectClick);

        m_Scroll = GetChild<UIScrollView>("Scroll View");
        m_Grid = GetChild<UIGrid>("Scroll View/Grid");
        m_Grid.onCustomSort = m_Parent.SortByTime;
        GameObject selectChannel = UIHelper.GetChild(m_UIGameObj, "SelectChannel");
        m_SelectChannel = CreateGroup<ChatSelectChannelGroup>(selectChannel);
    }

    protected override void OnShow()
    {
        m_SelectChannel.Hide();
        // Each chat group writes these shared parent fields in OnShow, so the tab shown last
        // decides which list the parent uses.
        m_Parent.m_Scroll = m_Scroll;
        m_Parent.m_Grid = m_Grid;
        Update();
    }

    public void Update()
    {
        m_LblChannel.text = GamePlayer.Instance.GetChatManager.GetCurChatRoomName();
    }

    private void OnBtnSelectClick()
    {
        m_SelectChannel.Show();
    }
}
