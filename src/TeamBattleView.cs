/*
 * Drives the team room screen: it fills a captain slot and four teammate slots from the static
 * member list, lets the captain start or quit matchmaking, and slides in an invite panel that
 * lists friends or nearby players. Server replies come back as logic events, registered in Init
 * and handled in OnReceiveLogicEvent, which rebuild invite rows, fill or clear slots, hide the
 * view when the room ends or this player leaves, and track matching state. Update shows the
 * elapsed matching seconds and, for the captain, resends the start request every five seconds
 * while matching. The static room fields must be set before the view is shown, since OnShow and
 * TeamRoomPlayer read them.
 */
using UnityEngine;
using System.Collections.Generic;
using netData;

public class TeamBattleView : IView
{
    /// <summary>
    /// Room members as set from outside the view; OnShow draws from it, and room events add to it
    /// or remove from it, so a later OnShow matches the current room.
    /// </summary>
    public static List<BattleInviteChar> m_CharList;
    /// <summary>
    /// Uid of the room's captain, compared against GamePlayer.Instance.Uid throughout to decide
    /// what this player may do; TeamRoomPlayer also reads it to place the captain mark.
    /// </summary>
    public static string m_RoomOwnerId;
    public static string m_RoomId;

    private List<TeamRoomPlayer> m_Teammates = new List<TeamRoomPlayer>();
    /// <summary>
    /// Maps each cloned invite row's root object to its row, so the confirm and select-all handlers
    /// can read each row's UIToggle and its player data.
    /// </summary>
    private Dictionary<GameObject, InvitePlayer> m_ObjDic = new Dictionary<GameObject, InvitePlayer>();
    /// <summary>
    /// Set only when matching turns on, so the timer label counts from the first matching event.
    /// </summary>
    private float m_MatchingStartTime;
    /// <summary>
    /// Time of the last start request; Update resends once more than five seconds have passed since
    /// it.
    /// </summary>
    private float m_MatchingSendTime;
    private bool m_IsMatching;

    private TeamRoomPlayer m_RoomOwner;
    private TweenAlpha m_TAInviteRight;
    private TweenPosition m_TPInviteRight;
    /// <summary>
    /// Tracks whether the invite panel is slid in, so a slot click knows which way to play the
    /// tweens.
    /// </summary>
    private bool m_InviteIsShow = false;
    private UIToggle m_ToggleFriend;
    private UIToggle m_TogglePlayer;
    private GameObject m_ObjInvitePlayer;
    private UIButton m_StartBattle;
    private UIGrid m_PlayerGrid;
    private UIToggle inviteAll;

    private GameObject m_Matching;
    private UILabel m_kLabMatchingTime;

    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;
        m_Layer = UILayer.Layer1;
        NeedUpdate = true;

        m_RoomOwner = CreateGroup<TeamRoomPlayer>(GetChild("Team/center/RoomOwner"));
        // Builds the four teammate slots Other01 to Other04: i = 0 gives "Other01", and i = 3
        // gives "Other04". List index i therefore matches member pos i + 2.
        for (int i = 0; i < 4; i++)
        {
            TeamRoomPlayer player = CreateGroup<TeamRoomPlayer>(GetChild("Team/center/Other0" + (i + 1).ToString()));
            m_Teammates.Add(player);
        }

        // Each slot's "player" child is the invite button that TeamRoomPlayer shows only while the
        // slot is empty, so clicking an empty slot opens the invite panel.
        GameObject obj1 = GetChild("Team/center/Other01/player");
        UIEventListener.Get(obj1).onClick += OnClickCreatInvite;
        GameObject obj2 = GetChild("Team/center/Other02/player");
        UIEventListener.Get(obj2).onClick += OnClickCreatInvite;
        GameObject obj3 = GetChild("Team/center/Other03/player");
        UIEventListener.Get(obj3).onClick += OnClickCreatInvite;
        GameObject obj4 = GetChild("Team/center/Other04/player");
        UIEventListener.Get(obj4).onClick += OnClickCreatInvite;

        m_StartBattle = GetChild<UIButton>("Team/center/btn_start");
        EventDelegate.Add(m_StartBattle.onClick, StartGame);

        GameObject closeView = GetChild("Mask");
        UIEventListener.Get(closeView).onClick += OnCloseView;

        m_Matching = GetChild("Team/Matching");
        m_kLabMatchingTime = GetChild<UILabel>("Team/Matching/btn_quitMatch/Time");

        GameObject cancelMatch = GetChild("Team/Matching/btn_quitMatch");
        UIEventListener.Get(cancelMatch).onClick += OnQuitMatch;

        m_TAInviteRight = GetChild<TweenAlpha>("Team/invite");
        m_TPInviteRight = GetChild<TweenPosition>("Team/invite");

        GameObject sure = GetChild("Team/invite/btn_sure");
        UIEventListener.Get(sure).onClick += OnClickSureInvite;

        // Both tabs share OnClickPlayer, which picks the request by the toggle's object name ("1"
        // or "3").
        m_ToggleFriend = GetChild<UIToggle>("Team/invite/top/TabGrid/1");
        EventDelegate.Add(m_ToggleFriend.onChange, OnClickPlayer);
        m_TogglePlayer = GetChild<UIToggle>("Team/invite/top/TabGrid/3");
        EventDelegate.Add(m_TogglePlayer.onChange, OnClickPlayer);
        inviteAll = GetChild<UIToggle>("Team/invite/all");
        EventDelegate.Add(inviteAll.onChange, OnClickInviteAll);
        m_ObjInvitePlayer = GetChild("Team/invite/UIScrollView/player");
        GameObject closeInvite = GetChild("Team/invite/Sprite");
        UIEventListener.Get(closeInvite).onClick += OnClickCloseInvite;
        GameObject inviteInvite = GetChild("Team/invite/mask");
        UIEventListener.Get(inviteInvite).onClick += OnClickCloseInvite;
        m_PlayerGrid = GetChild<UIGrid>("Team/invite/UIScrollView/UIGridInvite");

        // These event types are the ones OnReceiveLogicEvent handles.
        AddLogicEventListener(LogicEventType.RevertFriendList);
        AddLogicEventListener(LogicEventType.AddPlayerInTeamRoom);
        AddLogicEventListener(LogicEventType.OutTeamRoomSuc);
        AddLogicEventListener(LogicEventType.DissolveTeamRoomSuc);
        AddLogicEventListener(LogicEventType.TeamRoomMatching);
    }

    protected override void OnShow()
    {
        if (m_CharList != null)
        {
            for (int i = 0; i < m_CharList.Count; i++)
            {
                // The captain always goes to the RoomOwner slot, whatever its pos.
                if (m_CharList[i].uid == m_RoomOwnerId)
                {
                    m_RoomOwner.SetInfo(m_CharList[i]);
                }
                else
                {
                    // Other members are placed by pos: pos 2 goes to index 0 (Other01) and pos 5
                    // to index 3 (Other04), so pos is expected to lie between 2 and 5.
                    m_Teammates[m_CharList[i].pos - 2].SetInfo(m_CharList[i]);
                }
            }
        }
        // Only the captain can start; for others the button is drawn disabled and its collider is
        // turned off, so clicks never reach StartGame.
        if (GamePlayer.Instance.Uid != m_RoomOwnerId)
        {
            m_StartBattle.SetState(UIButtonColor.State.Disabled, true);
            m_StartBattle.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            m_StartBattle.SetState(UIButtonColor.State.Normal, true);
            m_StartBattle.GetComponent<BoxCollider>().enabled = true;
        }
    }

    protected override void OnHide()
    {
        // Every slot is emptied on hide so the next OnShow starts from blank slots and leaves no
        // members from a previous room.
        m_RoomOwner.ResetInfo();
        for (int i = 0; i < m_Teammates.Count; i++)
        {
            m_Teammates[i].ResetInfo();
        }
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.RevertFriendList)
        {
            // Reply to a friend-list or nearby-player request; the payload's first element carries
            // the list.
            BattleInviteChars charList = (BattleInviteChars)package.EventObject[0];
            List<BattleInviteChar> chars = charList.charList;
            m_ObjDic.Clear();
            NGUITools.DestroyChildren(m_PlayerGrid.transform);
            for (int i = 0; i < chars.Count; i++)
            {
                // Rows from any earlier reply are removed first, so a row is cloned for every
                // player in this list.
                InvitePlayer player = CloneGroup<InvitePlayer>(m_ObjInvitePlayer);
                player.SetInfo(chars[i], m_PlayerGrid.transform);
                m_ObjDic.Add(player.m_ObjPlayer, player);
            }
            // Laid out once, after all rows are parented under the grid.
            m_PlayerGrid.Reposition();
        }
        else if (package.EventType == LogicEventType.AddPlayerInTeamRoom)
        {
            BattleInviteChar data = (BattleInviteChar)package.EventObject[0];
            // Uses the same pos-to-slot mapping as OnShow, e.g. pos 4 fills Other03.
            m_Teammates[data.pos - 2].SetInfo(data);
            if (m_CharList != null)
            {
                // Appended so that reopening the view redraws this member.
                m_CharList.Add(data);
            }
        }
        else if (package.EventType == LogicEventType.DissolveTeamRoomSuc)
        {
            Hide();
        }
        else if (package.EventType == LogicEventType.OutTeamRoomSuc)
        {
            string cid = (string)package.EventObject[0];
            if (m_CharList != null)
            {
                // Runs backwards so that RemoveAt does not shift entries that have not been
                // checked yet.
                for (int i = m_CharList.Count - 1; i > 0; i--)
                {
                    if (m_CharList[i].uid == cid)
                    {
                        m_CharList.RemoveAt(i);
                    }
                }
            }

            // When the leaver is this player, the whole view closes; otherwise only the slot
            // holding that uid is emptied.
            if (cid == GamePlayer.Instance.Uid)
            {
                Hide();
            }
            else
            {
                for (int i = 0; i < m_Teammates.Count; i++)
                {
                    if (m_Teammates[i].m_Data != null && m_Teammates[i].m_Data.uid == cid)
                    {
                        m_Teammates[i].ResetInfo();
                    }
                }
            }
        }
        else if (package.EventType == LogicEventType.TeamRoomMatching)
        {
            bool isMatching = (bool)package.EventObject[0];
            if (isMatching == true)
            {
                m_Matching.SetActive(true);
                m_kLabMatchingTime.text = "0";
                // Only a change from not matching to matching restarts the clock; repeated "true"
                // events keep the elapsed time running.
                if (m_IsMatching != isMatching)
                {
                    m_MatchingStartTime = Time.realtimeSinceStartup;
                }
            }
            else
            {
                m_Matching.gameObject.SetActive(false);
            }
            // Update uses this flag to decide whether the captain keeps resending the start
            // request.
            m_IsMatching = isMatching;
        }
    }

    public override void Update()
    {
        // The cast drops the fraction: a start at 100.0 s and a current time of 107.8 s give 7,
        // shown as "7". This runs on every call, even while not matching.
        float time = (int)(Time.realtimeSinceStartup - m_MatchingStartTime);
        // The label is written only when the whole second changes, not on every call.
        if (time.ToString() != m_kLabMatchingTime.text)
        {
            m_kLabMatchingTime.text = time.ToString();
        }
        // Only the captain resends, once more than five seconds have passed since the last send.
        // For example, a send at 20 s is followed by the next one just after 25 s.
        if (m_IsMatching && GamePlayer.Instance.Uid == m_RoomOwnerId)
        {
            float offsetTime = Time.realtimeSinceStartup - m_MatchingSendTime;
            if (offsetTime > 5f)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamBattleStart();
                m_MatchingSendTime = Time.realtimeSinceStartup;
            }
        }
    }

    private void OnClickCreatInvite(GameObject obj)
    {
        // Clearing select-all first triggers OnClickInviteAll, which unchecks any rows that still
        // exist.
        inviteAll.value = false;
        m_TAInviteRight.enabled = true;

        // The same click both opens and closes the panel, switching on m_InviteIsShow.
        if (!m_InviteIsShow)
        {
            m_TAInviteRight.PlayForward();
            m_TPInviteRight.PlayForward();
            m_InviteIsShow = true;
        }
        else
        {
            m_TPInviteRight.PlayReverse();
            m_TAInviteRight.PlayReverse();
            m_InviteIsShow = false;
        }
        // Selects the friends tab; the friend list is also requested directly below, because
        // OnClickPlayer ignores changes while the panel is not fully opaque.
        m_ToggleFriend.value = true;
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqFriendList();
    }

    private void StartGame()
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamBattleStart();
        // Starts the five-second resend interval checked in Update.
        m_MatchingSendTime = Time.realtimeSinceStartup;
    }

    private void OnQuitMatch(GameObject obj)
    {
        // Only the captain can request leaving the queue; other members just get a message keyed
        // "WaitTeamRoom".
        if (GamePlayer.Instance.Uid == m_RoomOwnerId)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamMatchQuit(m_RoomId);
        }
        else
        {
            PopUIManager.Instance.ShowMask("WaitTeamRoom");
        }
    }

    private void OnClickSureInvite(GameObject obj)
    {
        List<string> cids = new List<string>();
        // Collects the uid of every row whose toggle is checked.
        foreach (GameObject o in m_ObjDic.Keys)
        {
            if (o.GetComponent<UIToggle>().value)
            {
                cids.Add(m_ObjDic[o].m_Data.uid);
            }
        }
        if (cids.Count > 0)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamIvite(cids);
        }
        else
        {
            PopUIManager.Instance.ShowMask("NoBodyInvite");
        }
        // Whether or not a request was sent, the rows are destroyed and the panel slides out, so
        // the next open starts from a fresh list.
        m_ObjDic.Clear();
        NGUITools.DestroyChildren(m_PlayerGrid.transform);
        m_TPInviteRight.PlayReverse();
        m_TAInviteRight.PlayReverse();
        m_InviteIsShow = false;
    }

    private void OnClickPlayer()
    {
        // Ignores tab changes while the panel is hidden or mid-tween, when its alpha is not
        // exactly 1.
        if (m_TAInviteRight.gameObject.GetComponent<UIPanel>().alpha != 1)
        {
            return;
        }
        string eventName = UIToggle.current.name;
        // onChange fires for the tab being turned off as well; only the tab turned on sends a
        // request.
        if (!UIToggle.current.value)
        {
            return;
        }
        if (eventName == "1")
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqFriendList();
        }
        else if (eventName == "2")
        {
            Debuger.Log("Invite Team!!");
        }
        else if (eventName == "3")
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqNearby();
        }
    }

    private void OnClickInviteAll()
    {
        // Copies the select-all state to every current row's toggle.
        if (UIToggle.current.value)
        {
            foreach (GameObject go in m_ObjDic.Keys)
            {
                go.GetComponent<UIToggle>().value = true;
            }
        }
        else
        {
            foreach (GameObject go in m_ObjDic.Keys)
            {
                go.GetComponent<UIToggle>().value = false;
            }
        }
    }

    private void OnClickCloseInvite(GameObject obj)
    {
        // Same teardown as after confirming: rows are destroyed and the panel slides out.
        m_ObjDic.Clear();
        NGUITools.DestroyChildren(m_PlayerGrid.transform);
        m_TPInviteRight.PlayReverse();
        m_TAInviteRight.PlayReverse();
        m_InviteIsShow = false;
    }

    /// <summary>
    /// Escape asks the same as the close button; the view hides once the room is left.
    /// </summary>
    public override EscapeState OnEscape()
    {
        OnCloseView(null);
        return EscapeState.Wait;
    }

    private void OnCloseView(GameObject obj)
    {
        // The captain is asked to dissolve the room, and anyone else to leave it. Each confirm
        // callback only sends the request; the view hides once the matching success event arrives.
        if (GamePlayer.Instance.Uid == m_RoomOwnerId)
        {
            PopUIManager.Instance.ShowDialog(UIHelper.GetLanguageText("SureCloseTeamRoom"), SureTeamDissolve, null);
        }
        else
        {
            PopUIManager.Instance.ShowDialog(UIHelper.GetLanguageText("SureLeaveTeamRoom"), SureTeamLeave, null);
        }
    }

    private void SureTeamDissolve(params object[] args)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamRoomDissolve();
    }

    private void SureTeamLeave(params object[] args)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamRoomLeave();
    }

    /// <summary>
    /// Displays one room slot; SetInfo fills it from a member's data, and ResetInfo turns it back
    /// into an empty slot with an invite button.
    /// </summary>
    public class TeamRoomPlayer : IGroup
    {
        /// <summary>
        /// Null while the slot is empty; OnReceiveLogicEvent checks it before matching a leaving
        /// uid.
        /// </summary>
        public BattleInviteChar m_Data;
        public GameObject m_ObjPlayer;
        private UILabel m_LblName;
        private UILabel m_LblLv;
        private UITexture m_PlayerIcon;
        private string m_Cid;
        private GameObject m_ObjPlayerSet;
        private GameObject m_ObjPlayerOperation;
        private UISprite m_SprSex;
        private GameObject m_ObjCaptain;
        private GameObject m_ObjIcon;
        private GameObject m_ObjIconNoBody;
        private GameObject m_ObjInvite;
        private UISprite m_RankBk;
        private UISprite m_Rank1;
        private UISprite m_Rank2;

        protected override void Init()
        {
            // Refers to the slot's own root object.
            m_ObjPlayer = m_UIGameObj;
            m_SprSex = GetChild<UISprite>("sex");
            m_ObjCaptain = GetChild("captain");
            m_ObjPlayerSet = GetChild("Sprite");
            UIEventListener.Get(m_ObjPlayerSet).onClick += PlayerSet;
            m_ObjPlayerOperation = GetChild("operation");
            GameObject obj = GetChild("operation/play");
            UIEventListener.Get(obj).onClick += OperationPlayer;
            GameObject obj1 = GetChild("operation/Sprite");
            UIEventListener.Get(obj1).onClick += OnClickMask;
            m_LblName = GetChild<UILabel>("name");
            m_LblLv = GetChild<UILabel>("lv");
            m_PlayerIcon = GetChild<UITexture>("Icon");
            m_ObjIcon = GetChild("Icon");
            GameObject infoObj = GetChild("operation/Info");
            UIEventListener.Get(infoObj).onClick += OnShowInfo;

            m_ObjIconNoBody = GetChild("iconNoBody");
            // The empty-slot invite button that the view's Init wires to OnClickCreatInvite.
            m_ObjInvite = GetChild("player");

            m_RankBk = GetChild<UISprite>("Rank");
            m_Rank1 = GetChild<UISprite>("Rank/Rank1");
            m_Rank2 = GetChild<UISprite>("Rank/Rank2");
        }

        public void SetInfo(BattleInviteChar player)
        {
            // Resets first, so every widget starts from the empty state before this member's data
            // is applied.
            ResetInfo();
            m_Data = player;
            Show();
            m_ObjPlayerSet.SetActive(true);
            m_ObjIcon.SetActive(true);
            m_ObjIconNoBody.SetActive(false);
            m_ObjInvite.SetActive(false);

            // The captain mark is decided from the view's static owner uid.
            if (player.uid == TeamBattleView.m_RoomOwnerId)
            {
                m_ObjCaptain.SetActive(true);
            }
            else
            {
                m_ObjCaptain.SetActive(false);
            }

            m_SprSex.gameObject.SetActive(true);
            // A sex value of 1 picks one sprite; every other value picks the other.
            if (player.sex == 1)
            {
                m_SprSex.spriteName = "icon_nanxing";
            }
            else
            {
                m_SprSex.spriteName = "icon_nvxing";
            }
            m_SprSex.MakePixelPerfect();

            m_LblName.gameObject.SetActive(true);
            m_LblName.text = player.name;
            m_LblLv.gameObject.SetActive(true);
            m_LblLv.text = player.lv.ToString();
            m_Cid = player.uid;

            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, player.iconUrl);

            RankDesc rankDesc;

            // Rank icons
            m_RankBk.gameObject.SetActive(true);
            // Rank art comes from the rank table row looked up by the member's dan value.
            rankDesc = DataManager.Instance.RankDescContainer.GetData(player.dan);
            m_RankBk.spriteName = rankDesc.m_setting;
            m_Rank1.spriteName = rankDesc.m_rank;
            m_Rank2.spriteName = rankDesc.m_rankNumber;
        }

        public void ResetInfo()
        {
            m_Data = null;
            m_RankBk.gameObject.SetActive(false);
            m_LblName.gameObject.SetActive(false);
            m_ObjCaptain.SetActive(false);
            m_SprSex.gameObject.SetActive(false);
            m_LblLv.gameObject.SetActive(false);
            m_ObjIcon.SetActive(false);
            m_ObjIconNoBody.SetActive(true);
            // The invite button and the empty icon appear only while the slot has no member.
            m_ObjInvite.SetActive(true);
            m_ObjPlayerSet.SetActive(false);
            m_ObjPlayerOperation.SetActive(false);
        }

        private void OperationPlayer(GameObject obj)
        {
            // Only the captain gets past this check; it then closes the menu and sends the
            // operation request for this slot's member uid.
            if (obj.name == "RoomOwner" || GamePlayer.Instance.Uid != m_RoomOwnerId)
            {
                return;
            }
            m_ObjPlayerOperation.SetActive(false);
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamOperation(m_Data.uid);
        }

        private void PlayerSet(GameObject obj)
        {
            // The captain clicking any slot but their own (the one whose parent is named
            // "RoomOwner") opens the operation menu. Other members instead request that player's
            // info, unless the slot holds themselves.
            if (GamePlayer.Instance.Uid == m_RoomOwnerId)
            {
                if (obj.transform.parent.name == "RoomOwner")
                {
                    return;
                }
                m_ObjPlayerOperation.SetActive(true);
            }
            else
            {
                if (m_Cid != GamePlayer.Instance.Cid)
                {
                    NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
                }
            }
        }

        private void OnClickMask(GameObject obj)
        {
            m_ObjPlayerOperation.SetActive(false);
        }

        private void OnShowInfo(GameObject obj)
        {
            // Skips the info request when the slot holds this player.
            if (m_Cid != GamePlayer.Instance.Cid)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
            }
        }
    }

    /// <summary>
    /// One row in the invite list, cloned from the template row; its root object carries the
    /// UIToggle that marks the player as selected.
    /// </summary>
    public class InvitePlayer : IGroup
    {
        public BattleInviteChar m_Data;
        public GameObject m_ObjPlayer;
        private UILabel m_LblName;
        private UILabel m_LblLv;
        private UILabel m_LblArea;
        private UITexture m_PlayerIcon;
        private string m_Cid;
        private GameObject m_ObjPlayerSet;
        private GameObject m_ObjPlayerOperation;
        private UISprite m_SprSex;
        private GameObject m_ObjIconBack;

        protected override void Init()
        {
            m_ObjPlayer = m_UIGameObj;
            m_SprSex = GetChild<UISprite>("sex");

            m_ObjPlayerSet = GetChild("Sprite");
            m_LblName = GetChild<UILabel>("name");
            m_LblLv = GetChild<UILabel>("lv");
            m_LblArea = GetChild<UILabel>("area");
            m_PlayerIcon = GetChild<UITexture>("icon/player");
            m_ObjIconBack = GetChild("icon");
        }

        /// <summary>
        /// Called once per cloned row; parenting the row under the grid here is what lets
        /// Reposition lay it out.
        /// </summary>
        public void SetInfo(BattleInviteChar player, Transform parent)
        {
            m_Data = player;
            Show();
            m_ObjPlayerSet.SetActive(true);
            m_LblArea.gameObject.SetActive(true);
            m_ObjIconBack.SetActive(true);
            m_UIGameObj.transform.parent = parent;

            if (player.sex == 1)
            {
                m_SprSex.spriteName = "icon_nanxing";
            }
            else
            {
                m_SprSex.spriteName = "icon_nvxing";
            }
            m_SprSex.MakePixelPerfect();

            // The "Sprite" child is renamed to the player's name.
            m_ObjPlayerSet.gameObject.name = player.name;
            m_LblName.text = player.name;
            // The level text is formatted through the "Grade" language entry.
            m_LblLv.text = UIHelper.GetLanguageText("Grade", player.lv);
            m_Cid = player.uid;

            // A region of 0 shows the "UnknownArea" text; any other value is looked up as a
            // province id.
            if (player.region != 0)
            {
                m_LblArea.text = DataManager.Instance.ProvincialContainer.GetProvinceById(player.region);
            }
            else
            {
                m_LblArea.text = UIHelper.GetLanguageText("UnknownArea");
            }

            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, player.iconUrl);
        }
    }

}
