/*
 * Shows the chat channel picker, with two pooled lists of room buttons: rooms from ChatedRoomList
 * and rooms from ChatRoomsList. Each time the picker is shown, Update syncs both pools with the
 * chat manager's lists. It grows a pool when there are more rooms than buttons, refreshes each
 * button, hides the surplus, and then re-lays out the grids and scroll view. Clicking a room
 * either switches rooms on the current chat server or reconnects to another server, and then hides
 * the picker through its parent reference.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChatSelectChannelGroup : IGroup
{
    private UISprite m_Bg;
    private GameObject m_ChannelTemplate;
    private UIScrollView m_Scroll;
    private UITable m_Table;
    private UIGrid m_ChatedGrid;
    private UIGrid m_ChatGrid;
    private UILabel m_LblChannel;

    private List<ChannelTemplate> m_ChatedList;
    private List<ChannelTemplate> m_ChatList;

    protected override void Init()
    {
        m_Bg = UIHelper.GetChild<UISprite>(m_UIGameObj, "Bg");
        UIEventListener.Get(m_Bg.gameObject).onClick = OnBgClick;
        m_ChannelTemplate = UIHelper.GetChild(m_UIGameObj, "Btn_ChannelTemplate");
        m_Scroll = UIHelper.GetChild<UIScrollView>(m_UIGameObj, "Scroll View");
        m_Table = UIHelper.GetChild<UITable>(m_UIGameObj, "Scroll View/Table");
        m_ChatedGrid = UIHelper.GetChild<UIGrid>(m_UIGameObj, "Scroll View/Table/Chated/Grid");
        m_ChatGrid = UIHelper.GetChild<UIGrid>(m_UIGameObj, "Scroll View/Table/Chat/Grid");
        // Both grids sort their children by parsing object names as integers.
        // ChannelTemplate.Update sets each name from the room sign, so every name must parse as an
        // int or the sort throws.
        m_ChatedGrid.onCustomSort = Sort;
        m_ChatGrid.onCustomSort = Sort;
        m_LblChannel = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Channel");

        UIButton mBtnSelect = UIHelper.GetChild<UIButton>(m_UIGameObj, "Btn_Select");
        EventDelegate.Add(mBtnSelect.onClick, OnBtnSelectOnclick);

        m_ChatedList = new List<ChannelTemplate>();
        m_ChatList = new List<ChannelTemplate>();
    }

    protected override void OnShow()
    {
        // The lists are rebuilt on every show so they reflect the chat manager's current room
        // data.
        Update();
    }

    private int Sort(Transform a, Transform b)
    {
        return int.Parse(a.name).CompareTo(int.Parse(b.name));
    }

    private void OnBtnSelectOnclick()
    {
        Hide();
    }

    public void Update()
    {
        m_LblChannel.text = GamePlayer.Instance.GetChatManager.GetCurChatRoomName();
        // A button is cloned only while the pool is shorter than the room list, so buttons are
        // reused across calls and the pool never shrinks. For example, going from 5 rooms to 3
        // keeps 5 buttons and hides the last 2 below.
        for (int i = 0; i < GamePlayer.Instance.GetChatManager.ChatedRoomList.Count; i++)
        {
            if (m_ChatedList.Count < GamePlayer.Instance.GetChatManager.ChatedRoomList.Count)
            {
                ChannelTemplate c = CloneGroup<ChannelTemplate>(this, m_ChannelTemplate);
                c.SetParent(m_ChatedGrid);
                m_ChatedList.Add(c);
            }
            // ChannelTemplate.Update calls Show, so a button hidden by an earlier call becomes
            // visible again when it is reused.
            m_ChatedList[i].Update(GamePlayer.Instance.GetChatManager.ChatedRoomList[i]);
        }

        for (int i = 0; i < GamePlayer.Instance.GetChatManager.ChatRoomsList.Count; i++)
        {
            if (m_ChatList.Count < GamePlayer.Instance.GetChatManager.ChatRoomsList.Count)
            {
                ChannelTemplate c = CloneGroup<ChannelTemplate>(this, m_ChannelTemplate);
                c.SetParent(m_ChatGrid);
                m_ChatList.Add(c);
            }
            m_ChatList[i].Update(GamePlayer.Instance.GetChatManager.ChatRoomsList[i]);
        }

        // Buttons past the current room count stay in the pool but are hidden.
        for (int i = GamePlayer.Instance.GetChatManager.ChatedRoomList.Count; i < m_ChatedList.Count; i++)
        {
            m_ChatedList[i].Hide();
        }

        for (int i = GamePlayer.Instance.GetChatManager.ChatRoomsList.Count; i < m_ChatList.Count; i++)
        {
            m_ChatList[i].Hide();
        }
        // The grids are repositioned before the table, so the table lays out both sections using
        // their updated contents; the scroll view is then reset to the start.
        m_ChatedGrid.Reposition();
        m_ChatGrid.Reposition();
        m_Table.Reposition();
        m_Scroll.ResetPosition();
    }

    private void OnBgClick(GameObject obj)
    {
        Hide();
    }

    /// <summary>
    /// One pooled room button. It keeps the room's address and sign so that a click can choose
    /// between switching rooms and reconnecting.
    /// </summary>
    class ChannelTemplate : IGroup
    {
        private UIButton m_BtnSelect;
        private UILabel m_Lbl;
        private UILabel m_LblState;

        private ChatSelectChannelGroup m_Parent;

        private string m_IP;
        private int m_Port;
        private string m_Sign;

        protected override void Init(IControlContiner ownerContainer)
        {
            // The owning container must be a ChatSelectChannelGroup; OnBtnSelectClick hides it
            // through this reference.
            m_Parent = ownerContainer as ChatSelectChannelGroup;
            m_BtnSelect = m_UIGameObj.GetComponent<UIButton>();
            EventDelegate.Add(m_BtnSelect.onClick, OnBtnSelectClick);
            m_Lbl = UIHelper.GetChild<UILabel>(m_UIGameObj, "Label");
            m_LblState = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_State");
        }

        public void SetParent(UIGrid grid)
        {
            m_UIGameObj.transform.parent = grid.transform;
        }

        public void Update(netData.ChatRoomData data)
        {
            Show();
            // The sign must contain at least one '_'. The text after the first '_' becomes the
            // object name used by the grid sort, so a sign like "a_3" gives the name "3".
            string[] sign = data.sign.Split('_');
            m_UIGameObj.name = sign[1];
            m_Sign = data.sign;
            m_IP = data.ip;
            m_Port = data.port;
            // The nowNum / maxNum ratio selects one of three label keys: Fluency below 0.335,
            // Crowd below 0.67, and Full otherwise.
            if (data.nowNum / data.maxNum < 0.335f)
            {
                m_LblState.text = UIHelper.GetLanguageText("Fluency");
            }
            else if (data.nowNum / data.maxNum < 0.67f)
            {
                m_LblState.text = UIHelper.GetLanguageText("Crowd");
            }
            else
            {
                m_LblState.text = UIHelper.GetLanguageText("Full");
            }
            m_Lbl.text = data.name;
        }

        public void OnBtnSelectClick()
        {
            // When the room is on the chat server currently stored in CommonDefine, only the room
            // sign changes. Nothing is sent if that sign is already active.
            if (CommonDefine.Server_CHAT_ADRESS.ip == m_IP && CommonDefine.Server_CHAT_ADRESS.port == m_Port)
            {
                if (GamePlayer.ChatUserSign != m_Sign)
                {
                    Debuger.Log("SwitchToRoom:" + m_Sign);
                    GamePlayer.SetChatUserSign(m_Sign);
                    NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SwitchChatRoom(GamePlayer.Instance.Uid, m_Sign);
                }
            }
            else
            {
                // A room on another server causes a disconnect. The shared address is then
                // overwritten with this room's address, the sign is stored and the connection is
                // reopened. Because the address was updated, a later click on another room of the
                // same server takes the branch above.
                NetworkManager.Instance.ChatNet.Disconnect();
                CommonDefine.Server_CHAT_ADRESS.ip = m_IP;
                CommonDefine.Server_CHAT_ADRESS.port = m_Port;
                GamePlayer.SetChatUserSign(m_Sign);
                GameMain.Instance.GetGameState<GameStart>().ConnectChatServer();
            }
            m_Parent.Hide();
        }
    }

}
