/*
 * Manages the private chat tab: a column of partner rows built from the chat manager's
 * PrivatePlayerList, next to the message list of the selected partner. Rows are PlayerIcon groups
 * cloned from a template and reused by position. Turning a row's toggle on asks the parent
 * ChatView to refresh messages for that uid and clears its unread badge. Showing the tab selects
 * the last row, hiding it turns every toggle off, and PrivateAddMsg refreshes badges.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChatPrivateGroup : IGroup
{
    /// <summary>
    /// One partner row; m_Uid ties it to its chat manager entry and is set by Update.
    /// </summary>
    public class PlayerIcon : IGroup
    {
        private UITexture m_PlayerIcon;
        private UISprite m_Men;
        private UISprite m_Women;
        private UILabel m_LblName;
        private UILabel m_LblName1;
        private UILabel m_LblPlace;
        private UILabel m_LblPlace1;
        private UILabel m_LblNew;
        private UIToggle m_Toggle;
        private ChatPrivateGroup m_Parent;
        public string m_Uid;

        protected override void Init(IControlContiner ownerContainer)
        {
            m_Parent = ownerContainer as ChatPrivateGroup;

            m_PlayerIcon = UIHelper.GetChild<UITexture>(m_UIGameObj, "PlayerIcon");
            m_Men = UIHelper.GetChild<UISprite>(m_UIGameObj, "Sex/Men");
            m_Women = UIHelper.GetChild<UISprite>(m_UIGameObj, "Sex/Women");
            m_LblName = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Name");
            m_LblName1 = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Name1");
            m_LblPlace = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Place");
            m_LblPlace1 = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Place1");
            m_LblNew = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_New");
            m_Toggle = m_UIGameObj.GetComponent<UIToggle>();
            EventDelegate.Add(m_Toggle.onChange, OnSelect);
        }

        public void Update(string uid, string iconUrl, string name, int place)
        {
            m_Uid = uid;
            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, iconUrl);
            // The sex sprites follow GamePlayer.Instance.Sex: 0 hides both, 1 shows Men, and any
            // other value shows Women.
            if (GamePlayer.Instance.Sex == 0)
            {
                m_Men.gameObject.SetActive(false);
                m_Women.gameObject.SetActive(false);
            }
            else if (GamePlayer.Instance.Sex == 1)
            {
                m_Men.gameObject.SetActive(true);
                m_Women.gameObject.SetActive(false);
            }
            else
            {
                m_Men.gameObject.SetActive(false);
                m_Women.gameObject.SetActive(true);
            }
            m_LblName.text = m_LblName1.text = name;
            // Place 0 shows the UnknownArea text; any other value is looked up as a province id.
            // Both place labels, like both name labels, get the same text.
            if (place == 0)
            {
                m_LblPlace.text = m_LblPlace1.text = UIHelper.GetLanguageText("UnknownArea");
            }
            else
            {
                m_LblPlace.text = m_LblPlace1.text = DataManager.Instance.ProvincialContainer.GetProvinceById(place);
            }
            UpdateSign();
            Show();
        }

        public void UpdateSign()
        {
            int num = GamePlayer.Instance.GetChatManager.GetPrivateMsgNewSignNum(m_Uid);
            // The badge shows only while the row is not selected. For example, 3 new messages on
            // an unselected row show "3", while a selected row always hides it.
            if (num > 0 && !m_Toggle.value)
            {
                m_LblNew.gameObject.SetActive(true);
                m_LblNew.text = num.ToString();
            }
            else
            {
                m_LblNew.text = string.Empty;
                m_LblNew.gameObject.SetActive(false);
            }
        }

        private void OnSelect()
        {
            // onChange fires both when the toggle turns on and when it turns off; only turning on
            // loads the conversation, clears the unread count and then hides the badge.
            if (UIToggle.current.value)
            {
                m_Parent.SelectToggle(m_Uid);
                GamePlayer.Instance.GetChatManager.ClearPrivateMsgNewSign(m_Uid);
                UpdateSign();
            }
        }

        public void Select(bool enabled)
        {
            // NGUI's UIToggle raises onChange for a value change only while UIToggle.current is
            // null, so clearing it makes Select(true) run OnSelect as a tap would.
            UIToggle.current = null;
            m_Toggle.value = enabled;
        }
    }

    private UIGrid m_PlayerGrid;
    private GameObject m_PlayerIconTemplate;
    private UIScrollView m_Scroll;
    private UIScrollView m_ChatScroll;
    private UIGrid m_ChatGrid;
    private ChatView m_Parent;
    private List<PlayerIcon> m_PlayerList;

    protected override void Init(IControlContiner ownerContainer)
    {
        m_Parent = ownerContainer as ChatView;

        m_Scroll = UIHelper.GetChild<UIScrollView>(m_UIGameObj, "ScrollPlayer");
        m_PlayerGrid = UIHelper.GetChild<UIGrid>(m_UIGameObj, "ScrollPlayer/Grid");
        m_PlayerIconTemplate = UIHelper.GetChild(m_UIGameObj, "ScrollPlayer/Grid/Template");

        m_ChatScroll = UIHelper.GetChild<UIScrollView>(m_UIGameObj, "ScrollChat");
        m_ChatGrid = UIHelper.GetChild<UIGrid>(m_UIGameObj, "ScrollChat/Grid");
        m_ChatGrid.onCustomSort = m_Parent.SortByTime;

        m_PlayerList = new List<PlayerIcon>();
    }

    protected override void OnShow()
    {
        m_Parent.m_Scroll = m_ChatScroll;
        m_Parent.m_Grid = m_ChatGrid;
        UpdatePlayerIcon();
        // With no partners nothing is selected; otherwise the last row in PrivatePlayerList order
        // is selected and its messages are requested.
        if (m_PlayerList.Count > 0)
        {
            SelectHead(m_PlayerList[m_PlayerList.Count - 1]);
            SelectToggle(m_PlayerList[m_PlayerList.Count - 1].m_Uid);
        }

    }

    protected override void OnHide()
    {
        // Unselecting every row lets the unread badges show again the next time UpdateSign runs.
        for (int i = 0; i < m_PlayerList.Count; ++i)
        {
            m_PlayerList[i].Select(false);
        }
    }

    public void PrivateAddMsg()
    {
        // A lone partner is selected automatically when a message arrives; with more rows the
        // selection is left as it is.
        if (m_PlayerList.Count == 1)
        {
            SelectHead(m_PlayerList[0]);
        }
        for (int i = 0; i < m_PlayerList.Count; ++i)
        { m_PlayerList[i].UpdateSign(); }
    }

    public void UpdatePlayerIcon()
    {
        Dictionary<string, netData.ChatData> chatDict = GamePlayer.Instance.GetChatManager.PrivatePlayerList;
        int index = 0;
        if (chatDict != null)
        {
            // Rows match entries by position. With 5 rows and 3 entries, rows 0 to 2 are updated
            // and rows 3 and 4 are hidden. An entry beyond the last row clones a new one from the
            // template. Rows are never destroyed, and a null dictionary hides them all.
            foreach (KeyValuePair<string, netData.ChatData> kv in chatDict)
            {
                if (m_PlayerList.Count <= index)
                {
                    var tempIcon1 = CloneGroup<PlayerIcon>(this, m_PlayerIconTemplate);
                    m_PlayerList.Add(tempIcon1);
                }
                m_PlayerList[index].Update(kv.Value.uid, kv.Value.faceUrl, kv.Value.name, kv.Value.region);
                index++;
            }
        }
        for (int i = index; i < m_PlayerList.Count; ++i)
        {
            m_PlayerList[i].Hide();
        }
        // The grid is laid out again after rows were shown or hidden, then the scroll view is
        // reset.
        m_PlayerGrid.Reposition();
        m_Scroll.ResetPosition();
    }

    public void SelectToggle(string uid)
    {
        m_Parent.RefeshPrivateMsg(uid);
    }

    private void SelectHead(PlayerIcon icon)
    {
        // Turns the given row on and every other row off, so at most one partner stays selected.
        icon.Select(true);
        for (int i = 0; i < m_PlayerList.Count; ++i)
        {
            if (icon != m_PlayerList[i])
            {
                m_PlayerList[i].Select(false);
            }
        }
    }
}
