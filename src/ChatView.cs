/*
 * Drives the chat window: a tab row keyed by ChatType, a text input, three side panels (horn,
 * public rooms, private chat) and one message grid. The grid's rows are pooled per template id.
 * Logic events are subscribed in OnShow and removed in OnHide, and they feed incoming messages,
 * room and item updates, and private-chat requests into the view. Selecting a tab goes through its
 * UIToggle to ChangeChatType, which swaps panels, clears unread markers and refills the grid from
 * the chat manager. CreateMsgGroup reuses hidden rows and caps each pool at ChatLimitNum. The
 * panel slides in on show, and the return button slides it back out, with the view hiding itself
 * when that reverse tween ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class ChatView : IView
{
    private GameObject m_UIPanel;
    private TweenPosition m_TweenPosition;

    private GameObject m_Input;
    private UIInput m_UIInput;
    private UIButton m_BtnVoice;
    private UIButton m_BtnChangeInput;
    private UISprite m_SpKeyboard;
    private UISprite m_SpVoice;


    private GameObject m_ChatTemplate;
    private GameObject m_ChatTemplate1;
    private GameObject m_ChatTemplate2;
    private GameObject m_ChatTemplate3;
    private GameObject m_ChatTemplate4;
    private GameObject m_ChatTemplate5;
    private Dictionary<ChatType, TabGroup> m_TabGroupDic;
    private ChatHornGroup m_HornGroup;
    private ChatCommonGroup m_CommonGroup;
    private ChatPrivateGroup m_PrivateChat;
    private List<ChatMsgGroup> m_MessageList;
    public UIGrid m_Grid;
    public UIScrollView m_Scroll;
    private Dictionary<int, List<ChatMsgGroup>> m_ChatMsgGroupDic;
    private Dictionary<int, GameObject> m_ChatTempObjDic;

    private ChatType m_ChatType;
    private float m_LastChatTime;
    private string m_PrivatePlayerUid;

    private MsgType m_MsgType = MsgType.TextType;

    protected override void Init()
    {
        m_Layer = UILayer.Layer1;
        m_StackMode = StackMode.OverMain;

        m_UIPanel = GetChild("Center/Panel");
        m_TweenPosition = m_UIPanel.GetComponent<TweenPosition>();
        // onFinished fires after both the forward and reverse tweens; OnTweenEvent tells them
        // apart by the panel's x position.
        EventDelegate.Add(m_TweenPosition.onFinished, OnTweenEvent);

        UIButton mBtnReturn = this.GetChild<UIButton>("Center/Panel/Btn_Return");
        EventDelegate.Add(mBtnReturn.onClick, OnBtnReturnEvent);

        m_TabGroupDic = new Dictionary<ChatType, TabGroup>();
        // Tab objects are named "2" to "5", and each name is cast to a ChatType key.
        // TabGroup.OnSelect parses the same name back with Enum.Parse, so the names must stay
        // numeric enum values.
        for (int i = 2; i < 6; i++)
        {
            GameObject tabGroupObj = GetChild("Center/Panel/Toggle/" + i);
            TabGroup group = CreateGroup<TabGroup>(this, tabGroupObj);
            m_TabGroupDic[(ChatType)i] = group;
        }

        m_Input = GetChild("Center/Panel/Input");
        m_UIInput = this.GetChild<UIInput>("Center/Panel/Input/Input");
        // Pressing Enter in the input field and clicking the send button both go through
        // OnBtnSendClick and its rate limit.
        EventDelegate.Add(m_UIInput.onSubmit, OnBtnSendClick);
        UIButton m_BtnSend = this.GetChild<UIButton>("Center/Panel/Input/Btn_Send");
        EventDelegate.Add(m_BtnSend.onClick, OnBtnSendClick);

        m_BtnChangeInput = this.GetChild<UIButton>("Center/Panel/Input/Btn_ChangeInput");
        EventDelegate.Add(m_BtnChangeInput.onClick, OnBtnChangeInputClick);
        m_SpKeyboard = this.GetChild<UISprite>("Center/Panel/Input/Btn_ChangeInput/Sp_Keyboard");
        m_SpVoice = this.GetChild<UISprite>("Center/Panel/Input/Btn_ChangeInput/Sp_Voice");
        m_BtnVoice = this.GetChild<UIButton>("Center/Panel/Input/Btn_Voice");
        EventDelegate.Add(m_BtnVoice.onClick, OnBtnVoiceClick);


        m_ChatMsgGroupDic = new Dictionary<int, List<ChatMsgGroup>>();
        m_ChatTempObjDic = new Dictionary<int, GameObject>();
        // Template ids follow CreateMsgGroup's mapping: horn 0 (others) and 1 (own), public 2 and
        // 3, private 4 and 5.
        m_ChatTempObjDic.Add(0, GetChild("Center/Panel/ChatTemplate"));
        m_ChatTempObjDic.Add(1, GetChild("Center/Panel/ChatTemplate1"));
        m_ChatTempObjDic.Add(2, GetChild("Center/Panel/ChatTemplate2"));
        m_ChatTempObjDic.Add(3, GetChild("Center/Panel/ChatTemplate3"));
        m_ChatTempObjDic.Add(4, GetChild("Center/Panel/ChatTemplate4"));
        m_ChatTempObjDic.Add(5, GetChild("Center/Panel/ChatTemplate5"));
        GameObject hornGroup = GetChild("Center/Panel/Horn");
        m_HornGroup = CreateGroup<ChatHornGroup>(this, hornGroup);
        GameObject commonGroup = GetChild("Center/Panel/Commonality");
        m_CommonGroup = CreateGroup<ChatCommonGroup>(this, commonGroup);
        GameObject privateGroup = GetChild("Center/Panel/PrivateChat");
        m_PrivateChat = CreateGroup<ChatPrivateGroup>(this, privateGroup);
    }

    protected override void OnShow()
    {
        // A fresh room list is requested on every show. Each listener added here has a matching
        // RemoveLogicEventListener in OnHide, so the two lists must change together.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().GetChatRoomList();
        AddLogicEventListener(LogicEventType.AddChatMsg);
        AddLogicEventListener(LogicEventType.ChatPrivate);
        AddLogicEventListener(LogicEventType.ItemList_Update);
        AddLogicEventListener(LogicEventType.ChatRoomUpdate);
        AddLogicEventListener(LogicEventType.AddPrivatePlayer);
        AddLogicEventListener(LogicEventType.EnterChat);
        m_TweenPosition.PlayForward();
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.AddChatMsg)
        {
            // Event payloads are cast with as, so a payload of the wrong type reaches the handler
            // as null.
            AddChatMsg(package.EventObject[0] as netData.ChatData);
        }
        else if (package.EventType == LogicEventType.ChatPrivate)
        {
            SelectPrivatePlayer(package.EventObject[0] as netData.CharBaseData);
        }
        else if (package.EventType == LogicEventType.ItemList_Update)
        {
            m_HornGroup.Update();
        }
        else if (package.EventType == LogicEventType.ChatRoomUpdate)
        {
            m_CommonGroup.Update();
        }
        else if (package.EventType == LogicEventType.AddPrivatePlayer)
        {
            m_PrivateChat.UpdatePlayerIcon();
        }
        else if (package.EventType == LogicEventType.EnterChat)
        {
            SelectTab(ChatType.CommonalityType);
        }
    }

    /// <summary>
    /// The public tab also shows HornType messages. Messages for other tabs only refresh that
    /// tab's unread marker.
    /// </summary>
    private void AddChatMsg(netData.ChatData data)
    {
        // For example, while the public tab is open, an incoming horn message is shown here. A
        // public message that arrives while the horn tab is open goes to the else branch instead.
        if ((int)m_ChatType == data.type ||
            (m_ChatType == ChatType.CommonalityType && data.type == (int)ChatType.HornType))
        {
            if (m_ChatType == ChatType.PrivateChatType)
            {
                // On the private tab, only messages sent by or to the currently selected partner
                // are added to the grid. Any other private message is passed to the private panel.
                if (data.uid != m_PrivatePlayerUid && data.toUid != m_PrivatePlayerUid)
                {
                    m_PrivateChat.PrivateAddMsg();
                    return;
                }
            }
            // The template comes from the message's own type, so a horn message shown on the
            // public tab still uses a horn row.
            ChatMsgGroup msg = CreateMsgGroup((ChatType)data.type, data.uid == GamePlayer.Instance.Uid);
            if (msg != null)
            {
                msg.SetParent(m_Grid);
                msg.Update(data);
                msg.Show();
            }
            m_Grid.Reposition();
            m_Scroll.ResetPosition();

            // The message is already visible on the open tab, so that tab's unread count is
            // cleared straight away.
            GamePlayer.Instance.GetChatManager.ClearNewSign(m_ChatType);
        }
        else
        {
            TabGroup tab = null;
            if (m_TabGroupDic.TryGetValue((ChatType)data.type, out tab))
            {
                // The marker reflects the chat manager's count for that type, not just this one
                // message. Types with no tab are ignored.
                int num = GamePlayer.Instance.GetChatManager.GetNewSignNum((ChatType)data.type);
                tab.SetNotifSign(num > 0);
            }
        }
    }



    private void SelectTab(ChatType chatType)
    {
        TabGroup tab = null;
        if (m_TabGroupDic.TryGetValue(chatType, out tab))
        {
            // Setting the toggle on triggers TabGroup.OnSelect, which calls ChangeChatType;
            // selecting a tab in code therefore switches panels exactly as a click does.
            m_TabGroupDic[chatType].Select();
        }
        else
        {
            Debuger.LogWarning("ChatType tab is not exist @" + chatType);
        }
    }

    public void ChangeChatType(ChatType chatType)
    {
        m_ChatType = chatType;
        // The input bar is shown only on the public and private tabs. Any type other than the
        // three handled here hides the input and all three panels.
        if (m_ChatType == ChatType.CommonalityType)
        {
            m_Input.gameObject.SetActive(true);
            m_CommonGroup.Show();
            m_HornGroup.Hide();
            m_PrivateChat.Hide();
        }
        else if (m_ChatType == ChatType.HornType)
        {
            m_Input.gameObject.SetActive(false);
            m_CommonGroup.Hide();
            m_HornGroup.Show();
            m_PrivateChat.Hide();
        }
        else if (m_ChatType == ChatType.PrivateChatType)
        {
            m_Input.gameObject.SetActive(true);
            m_CommonGroup.Hide();
            m_HornGroup.Hide();
            m_PrivateChat.Show();
        }
        else
        {
            m_Input.gameObject.SetActive(false);
            m_HornGroup.Hide();
            m_CommonGroup.Hide();
            m_PrivateChat.Hide();
        }
        // Switching to a tab marks it as read and then refreshes every tab's marker.
        GamePlayer.Instance.GetChatManager.ClearNewSign(chatType);
        UpdateNewMsgSign();
        // Private-tab rows are filled by RefeshPrivateMsg, which needs a partner uid, so they are
        // not loaded here.
        if (m_ChatType != ChatType.PrivateChatType)
            RefreshPubMsgShow();
    }

    private void ChangeMsgType(MsgType msgType)
    {
        m_MsgType = msgType;
        // The toggle button shows the icon of the mode it would switch to: the voice icon while
        // typing and the keyboard icon in voice mode.
        if (m_MsgType == MsgType.TextType)
        {
            m_SpKeyboard.enabled = false;
            m_SpVoice.enabled = true;
            m_UIInput.gameObject.SetActive(true);
            m_BtnVoice.gameObject.SetActive(false);
        }
        else
        {
            m_SpKeyboard.enabled = true;
            m_SpVoice.enabled = false;
            m_UIInput.gameObject.SetActive(false);
            m_BtnVoice.gameObject.SetActive(true);
        }
    }

    private void RefreshPubMsgShow()
    {
        // Every pooled row is hidden first, so the grid holds only the rows shown below. Tabs
        // other than horn and public are left empty.
        HideChatMsgTemp();
        if (m_ChatType == ChatType.CommonalityType)
        {
            // The public tab lists horn messages as well as public ones, matching what AddChatMsg
            // accepts for that tab.
            ShowPubMsg(ChatType.HornType);
            ShowPubMsg(ChatType.CommonalityType);
            m_Grid.Reposition();
            m_Scroll.ResetPosition();
        }
        else if (m_ChatType == ChatType.HornType)
        {
            ShowPubMsg(ChatType.HornType);
            m_Grid.Reposition();
            m_Scroll.ResetPosition();
        }
    }

    private void ShowPubMsg(ChatType chatType)
    {
        // A null list from the chat manager leaves the grid unchanged.
        List<netData.ChatData> msgList = GamePlayer.Instance.GetChatManager.GetPubMsgList(chatType);
        if (msgList != null)
        {
            for (int i = 0; i < msgList.Count; i++)
            {
                netData.ChatData data = msgList[i];
                ChatMsgGroup msg = CreateMsgGroup(chatType, data.uid == GamePlayer.Instance.Uid);
                if (msg != null)
                {
                    msg.SetParent(m_Grid);
                    msg.Update(data);
                    msg.Show();
                }
            }
        }
    }

    private void SelectPrivatePlayer(netData.CharBaseData info)
    {
        GamePlayer.Instance.GetChatManager.OnPrivateChat(info);
        SelectTab(ChatType.PrivateChatType);
    }


    public void RefeshPrivateMsg(string chatTargetUid)
    {
        HideChatMsgTemp();
        // The partner uid is stored before loading, so AddChatMsg filters later private messages
        // against this partner.
        m_PrivatePlayerUid = chatTargetUid;
        List<netData.ChatData> msgList = GamePlayer.Instance.GetChatManager.GetPrivateMsg(chatTargetUid);
        if (msgList != null)
        {
            for (int i = 0; i < msgList.Count; i++)
            {
                netData.ChatData data = msgList[i];
                ChatMsgGroup msg = CreateMsgGroup(ChatType.PrivateChatType, data.uid == GamePlayer.Instance.Uid);
                if (msg != null)
                {
                    msg.SetParent(m_Grid);
                    msg.Update(data);
                    msg.Show();
                }
            }
        }
        m_Grid.Reposition();
        m_Scroll.ResetPosition();
    }

    public void HideChatMsgTemp()
    {
        // Rows are hidden, not destroyed, so CreateMsgGroup can hand them out again.
        foreach (List<ChatMsgGroup> listMsg in m_ChatMsgGroupDic.Values)
        {
            for (int i = 0; i < listMsg.Count; i++)
            {
                listMsg[i].Hide();
            }
        }
    }

    private ChatMsgGroup CreateMsgGroup(ChatType chatType, bool own)
    {
        // Any chat type not listed below falls back to template 0.
        int tempId = 0;
        if (chatType == ChatType.HornType)
        {
            tempId = own ? 1 : 0;
        }
        else if (chatType == ChatType.CommonalityType)
        {
            tempId = own ? 3 : 2;
        }
        else if (chatType == ChatType.PrivateChatType)
        {
            tempId = own ? 5 : 4;
        }
        if (!m_ChatTempObjDic.ContainsKey(tempId))
        {
            Debuger.LogWarning("Chat message template is not exist! id@" + tempId);
            return null;
        }

        List<ChatMsgGroup> msgGroup = null;
        m_ChatMsgGroupDic.TryGetValue(tempId, out msgGroup);
        if (msgGroup == null)
        {
            msgGroup = new List<ChatMsgGroup>();
            m_ChatMsgGroupDic[tempId] = msgGroup;
        }

        // The first hidden row in this template's pool is reused as is, without changing its place
        // in the list.
        for (int i = 0; i < msgGroup.Count; i++)
        {
            if (!msgGroup[i].Enabled)
            {
                return msgGroup[i];
            }
        }
        ChatMsgGroup creatMsg = null;
        // When every row is visible and the pool has reached ChatLimitNum, the oldest row at index
        // 0 is moved to the end and hidden. With a limit of 50, the 51st message reuses the first
        // row, and the caller's Show makes it visible again.
        if (msgGroup.Count >= GamePlayer.Instance.GetChatManager.ChatLimitNum)
        {
            creatMsg = msgGroup[0];
            msgGroup.RemoveAt(0);
            msgGroup.Add(creatMsg);
            creatMsg.Hide();
        }
        else
        {
            GameObject template = m_ChatTempObjDic[tempId];
            creatMsg = this.CloneGroup<ChatMsgGroup>(template);
            // New rows are cloned from the template and added to the pool for good, so each pool
            // can grow only up to ChatLimitNum.
            m_ChatMsgGroupDic[tempId].Add(creatMsg);
        }

        return creatMsg;
    }

    public void UpdateNewMsgSign()
    {
        int num = 0;
        foreach (KeyValuePair<ChatType, TabGroup> item in m_TabGroupDic)
        {
            // Every tab's marker is recalculated from the chat manager's counts, turning on where
            // the count is above zero.
            num = GamePlayer.Instance.GetChatManager.GetNewSignNum(item.Key);
            item.Value.SetNotifSign(num > 0);
        }
    }

    private void OnBtnChangeInputClick()
    {
        if (m_MsgType == MsgType.AudioType)
            ChangeMsgType(MsgType.TextType);
        else if (m_MsgType == MsgType.TextType)
            ChangeMsgType(MsgType.AudioType);
    }

    private void OnBtnVoiceClick()
    {

    }

    private void OnBtnSendClick()
    {
        // The rate limit is checked before any input checks, so even an empty submit inside the
        // interval shows the wait message.
        if (!CheckChatTimeLimit())
            return;
        if (m_ChatType == ChatType.PrivateChatType)
        {
            // Private messages need a selected partner. The uid is cleared in OnHide, so a partner
            // has to be chosen again after the window reopens.
            if (string.IsNullOrEmpty(m_PrivatePlayerUid))
            {
                PopUIManager.Instance.ShowMask("NoPrivatePlayer");
                return;
            }

            if (!string.IsNullOrEmpty(m_UIInput.value))
            {
                // The send time is recorded only when a message is actually sent. Rejected or
                // empty submits do not restart the interval.
                m_LastChatTime = Time.time;
                string chatContent = m_UIInput.value;
                // Filtered words are replaced in the text before it is UTF-8 encoded, so the
                // filtered version is what goes out.
                DataManager.Instance.FilterWordContainer.ReplaceWord(ref chatContent);
                byte[] msgBuffer = System.Text.Encoding.UTF8.GetBytes(chatContent);
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendPrivateChatMessage(m_ChatType, GamePlayer.Instance.Uid, GamePlayer.Instance.Name, GamePlayer.Instance.IconUrl, MsgType.TextType, msgBuffer, m_PrivatePlayerUid, GamePlayer.Instance.Lv, GamePlayer.Instance.Region);
                m_UIInput.value = string.Empty;
            }
            else
            {
                PopUIManager.Instance.ShowMask("PleaseInputMsg");
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(m_UIInput.value))
            {
                m_LastChatTime = Time.time;
                string chatContent = m_UIInput.value;
                DataManager.Instance.FilterWordContainer.ReplaceWord(ref chatContent);
                byte[] msgBuffer = System.Text.Encoding.UTF8.GetBytes(chatContent);
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendChatMessage(m_ChatType, GamePlayer.Instance.Uid, GamePlayer.Instance.Name, GamePlayer.Instance.IconUrl, MsgType.TextType, msgBuffer, GamePlayer.Instance.Lv, GamePlayer.Instance.Region);
                m_UIInput.value = string.Empty;
            }
            else
            {
                PopUIManager.Instance.ShowMask("PleaseInputMsg");
            }
        }
    }

    private bool CheckChatTimeLimit()
    {
        // The wait is rounded up to whole seconds. For example, with an interval of 5 and 1.2
        // seconds since the last send, 3.8 is shown as 4.
        float tick = Time.time - m_LastChatTime;
        if (tick < GamePlayer.Instance.GetChatManager.MaxChatInterval)
        {
            int remainTime = Mathf.CeilToInt(GamePlayer.Instance.GetChatManager.MaxChatInterval - tick);
            PopUIManager.Instance.ShowFloat("ChatTimeLimit",
                GamePlayer.Instance.GetChatManager.MaxChatInterval,
                remainTime);
            return false;
        }
        return true;
    }


    public int SortByTime(Transform a, Transform b)
    {
        // Rows with equal names, such as two messages with the same timestamp, are ordered by
        // instance id, so the comparison never returns 0 for two different rows.
        if (a.name == b.name)
        {
            return a.GetInstanceID().CompareTo(b.GetInstanceID());
        }

        return string.Compare(a.name, b.name);
    }

    private void OnBtnReturnEvent()
    {
        // The panel slides back out, and OnTweenEvent hides the view when this reverse tween
        // finishes.
        m_TweenPosition.PlayReverse();
    }

    private void OnTweenEvent()
    {
        // After PlayForward the panel rests at a non-negative x, so only the finished reverse
        // slide hides the view.
        if (m_UIPanel.transform.localPosition.x < 0)
        {
            Hide();
        }
    }

    public override EscapeState OnEscape()
    {
        // Escape hides the view at once, without playing the slide-out tween.
        Hide();
        return EscapeState.Hide;
    }

    private void OnBtnHideEvent()
    {
        Hide();
    }

    protected override void OnHide()
    {
        m_PrivatePlayerUid = string.Empty;
        // The public toggle is forced off and the horn tab is selected, so the window reopens on
        // the horn tab. Because selection goes through ChangeChatType, the grid is also refilled
        // here.
        m_TabGroupDic[ChatType.CommonalityType].Reset();
        SelectTab(ChatType.HornType);
        RemoveLogicEventListener(LogicEventType.AddChatMsg);
        RemoveLogicEventListener(LogicEventType.ChatPrivate);
        RemoveLogicEventListener(LogicEventType.ItemList_Update);
        RemoveLogicEventListener(LogicEventType.ChatRoomUpdate);
        RemoveLogicEventListener(LogicEventType.AddPrivatePlayer);
        RemoveLogicEventListener(LogicEventType.EnterChat);
    }


    /// <summary>
    /// One chat tab. Its object name is the numeric ChatType it selects, and a child named "sign"
    /// acts as its unread marker.
    /// </summary>
    public class TabGroup : IGroup
    {
        private ChatView m_ChatView;
        private UIToggle m_Toggle;
        private GameObject m_ObjSign;

        protected override void Init(IControlContiner ownerContainer)
        {
            m_ChatView = ownerContainer as ChatView;
            m_Toggle = m_UIGameObj.GetComponent<UIToggle>();
            m_ObjSign = this.GetChild("sign");
            EventDelegate.Add(m_Toggle.onChange, OnSelect);
        }

        private void OnSelect()
        {
            // onChange also fires when the toggle turns off; only turning it on changes the chat
            // type.
            if (UIToggle.current.value)
            {
                m_ChatView.ChangeChatType((ChatType)System.Enum.Parse(typeof(ChatType), m_UIGameObj.name));
            }
        }


        public void Select()
        {
            m_Toggle.value = true;
        }

        public void SetNotifSign(bool enabled)
        {
            m_ObjSign.SetActive(enabled);
        }

        public void Reset()
        {
            // A toggle with optionCanBeNone set to false cannot be switched off, so the flag is
            // lifted just long enough to clear it and then restored.
            m_Toggle.optionCanBeNone = true;
            m_Toggle.value = false;
            m_Toggle.optionCanBeNone = false;
        }
    }
}
