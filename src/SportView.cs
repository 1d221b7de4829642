using System;
using UnityEngine;
using netData;

/// <summary>
/// Panel that shows one page of rooms, reusing one card per slot and asking the server for each
/// page by index.
/// </summary>
public class RoomList : IGroup
{
    public SportsView m_SportView;
    private UIGrid m_RoomListGrid;
    private GameObject m_ObjRoom;
    /// <summary>
    /// Zero-based page index sent to the server; the page label shows it plus one.
    /// </summary>
    int m_RoomCurPageIndex=0;
    UIButton m_Btnlast;
    UIButton m_BtnNext;
    UILabel m_LblRoomPage;
    UILabel m_LblRefreshTime;
    GameObject objRefreshRoom;

    System.Collections.Generic.List<Room> m_UIRoomList = new System.Collections.Generic.List<Room>();

    public RoomList()
    {

    }

    protected override void Init(IControlContiner ownerContainer)
    {
        m_SportView = ownerContainer as SportsView;
        m_RoomListGrid = GetChild<UIGrid>("ScrollView/UIGrid");
        m_ObjRoom = GetChild("ScrollView/UIGrid/room");


        m_Btnlast = GetChild<UIButton>("btn_last");
        EventDelegate.Add(m_Btnlast.onClick, ReqRoomPageLast);
        m_BtnNext = GetChild<UIButton>("btn_next");
        EventDelegate.Add(m_BtnNext.onClick, ReqRoomPageNext);
        m_LblRoomPage = GetChild<UILabel>("Label");
        objRefreshRoom= GetChild("btn_refresh");
        UIEventListener.Get(objRefreshRoom).onClick += OnClickRefresh;

        GameObject objClose = GetChild("Close");
        UIEventListener.Get(objClose).onClick += OnCloseView;
        m_LblRefreshTime = GetChild<UILabel>("RefreshTime");

        
       
    }

    protected override void OnShow()
    {
        // Listeners exist only while the panel is shown, so events arriving while hidden are not
        // handled here.
        AddLogicEventListener(LogicEventType.GetRoomList);
        AddLogicEventListener(LogicEventType.JoinRoomNeedPwd);
        AddLogicEventListener(LogicEventType.JoinInTheGame);
        AddLogicEventListener(LogicEventType.JoinWaitingRoom);
    }

    protected override void OnHide()
    {
        // Cards are hidden before the listeners go, so an old page does not flash when the panel
        // reopens.
        HideRoom();
        RemoveLogicEventListener(LogicEventType.GetRoomList);
        RemoveLogicEventListener(LogicEventType.JoinRoomNeedPwd);
        RemoveLogicEventListener(LogicEventType.JoinInTheGame);
        RemoveLogicEventListener(LogicEventType.JoinWaitingRoom);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.GetRoomList)
        {
            ShowRoomList(GamePlayer.Instance.GetGameRoom().RoomList, (int)package.EventObject[0]);
        }
        else if (package.EventType == LogicEventType.JoinRoomNeedPwd)
        {
            // The password prompt belongs to SportsView, which receives this event too and also
            // opens it.
            m_SportView.m_ObjRoomPwd.SetActive(true);
            m_SportView.m_InputRoomPwd.value = string.Empty;
        }
        else if (package.EventType == LogicEventType.JoinInTheGame)
        {
            PopUIManager.Instance.ShowDialog("SureJoin", SureJoinGameRoom);

        }
        else if (package.EventType == LogicEventType.JoinWaitingRoom)
        {
            Hide();
            // Joining relies on m_RoomId having been set by the card click before the request went
            // out.
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSureInvite(m_SportView.m_RoomId);
        }
    }

    private void HideRoom()
    {
        for (int i = 0; i < m_UIRoomList.Count; i++)
        {
            m_UIRoomList[i].Hide();
        }
    }

    public void ShowRoomList()
    {
        Show();
        // The list shown comes from the GetRoomList event, not from this call.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqGameRoomList(m_RoomCurPageIndex);
    }

    void SureJoinGameRoom(params object[] args)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqJoinGameRoom(m_SportView.m_RoomId);

    }

    /// <summary>
    /// Cards are created lazily and kept; once there are more cards than rooms, the extra cards are
    /// hidden.
    /// </summary>
    void ShowRoomList(System.Collections.Generic.List<BattleRoomData> list, int total)
    {
        m_LblRefreshTime.gameObject.SetActive(false);
        for (int i = 0; i < list.Count; i++)
        {
            if (m_UIRoomList.Count <= i)
            {
                Room card = CloneGroup<Room>(this, m_ObjRoom);
                card.UpdateRoom(list[i]);
                m_UIRoomList.Add(card);
            }
            else
            {
                m_UIRoomList[i].UpdateRoom(list[i]);
            }
        }
        // Only the first 8 slots are checked, which matches the page size of 8 used for the page
        // count.
        for (int i = 0; i < 8; i++)
        {
           if (m_UIRoomList.Count > i && i >= list.Count)
            {
                m_UIRoomList[i].Hide();
            }
        }
        // Page count comes from the server's total of rooms, 8 to a page: 0 rooms gives 0 (shown as
        // 1/1), 8 rooms give 1, 9 rooms give 2.
        int nCount = Mathf.CeilToInt(total * 1.0f / (8));
        if (nCount == 0)
        {
            m_LblRoomPage.text = string.Format("{0}/{1}", 1, 1);
        }
        else
        {
            m_LblRoomPage.text = string.Format("{0}/{1}", m_RoomCurPageIndex + 1, nCount);
        }
      

        if (m_RoomCurPageIndex <= 0)
        {
            m_Btnlast.isEnabled = false;
        }
        else
        {
            m_Btnlast.isEnabled = true;
        }

        // On the last page, or with no rooms, Next is disabled.
        if (m_RoomCurPageIndex >= nCount - 1)
        {
            m_BtnNext.isEnabled = false;
        }
        else
        {
            m_BtnNext.isEnabled = true;
        }
        m_RoomListGrid.Reposition();
    }


    /// <summary>
    /// Starts the cooldown in the account manager, then polls it every 0.1 s in real time so the
    /// countdown label keeps updating.
    /// </summary>
    void OnClickRefresh(GameObject obj)
    {
        GamePlayer.Instance.GetAccountManager().SetRefreshRoomList();
        TimerManager.Instance.AddRealTimerRepeat("RefreshRoomCoolTime", 0.1f, UpdateRefreshRoomCollTime);
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqGameRoomList(m_RoomCurPageIndex);

    }

    private void UpdateRefreshRoomCollTime()
    {
        
        // A value of zero or below means the cooldown is over, and the refresh button comes back.
        if (GamePlayer.Instance.GetAccountManager().GetRefreshRoomList() <= 0)
        {
            m_LblRefreshTime.gameObject.SetActive(false);
            objRefreshRoom.SetActive(true);
            
        }
        else
        {
            m_LblRefreshTime.gameObject.SetActive(true);

            m_LblRefreshTime.text = string.Format("{0}s", GamePlayer.Instance.GetAccountManager().GetRefreshRoomList());
            objRefreshRoom.SetActive(false);
        }
    }

    /// <summary>
    /// The index changes before the reply arrives; no bounds check is made here, only the button
    /// states limit it.
    /// </summary>
    void ReqRoomPageNext()
    {
        m_RoomCurPageIndex++;
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqGameRoomList(m_RoomCurPageIndex);
    }

    void ReqRoomPageLast()
    {
        m_RoomCurPageIndex--;
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqGameRoomList(m_RoomCurPageIndex);
    }


    void OnCloseView(GameObject obj)
    {
        Hide();
    }

    //房间
    public class Room : IGroup
    {
        UILabel m_lblName;
        UILabel m_LblNum;
        UILabel m_LblPeopleNum;
        UILabel m_LblMode;
        GameObject m_ObjState;
        GameObject m_ObjInGame;
        UISprite m_SprLock;

        RoomList m_RoomList;
        public Room()
        {

        }
        protected override void Init(IControlContiner ownerContainer)
        {
            m_RoomList = ownerContainer as RoomList;
            m_lblName = GetChild<UILabel>("name");
            m_LblNum = GetChild<UILabel>("num");

            m_LblPeopleNum = GetChild<UILabel>("name/num");
            m_LblMode = GetChild<UILabel>("mode");
            m_ObjState = GetChild("state");
            m_ObjInGame = GetChild("InGame");
            m_SprLock = GetChild<UISprite>("lock");
            
            UIEventListener.Get(m_UIGameObj).onClick += OnClickRoom;
        }

        public void UpdateRoom(netData.BattleRoomData room)
        {
            if (room == null)
            {
                Hide();
                return;
            }
            Show();

            // The card's GameObject name carries the room id; OnClickRoom reads it back from
            // there.
            m_UIGameObj.name = room.id;
            m_lblName.text = room.name;
            m_LblPeopleNum.text = string.Format("({0}/{1})", room.nowNum, room.maxNum);
            m_LblNum.text = room.id;
            // The mode label is set only for roomType 1; for other types it keeps whatever text it
            // had before.
            if(room.roomType==1)
              m_LblMode.text = UIHelper.GetLanguageText("Leisure", room.roomTime);

            
            // A room with no ip shows the waiting state; one with an ip shows as in game.
            if (string.IsNullOrEmpty(room.ip))
            {
                m_ObjState.SetActive(true);
                m_ObjInGame.SetActive(false);
            }
            else
            {
                m_ObjState.SetActive(false);
                m_ObjInGame.SetActive(true);
            }
            //需要密码
            if (room.password)
            {
                m_SprLock.gameObject.SetActive(true);
            }
            else
            {
                m_SprLock.gameObject.SetActive(false);
            }
        }

        void OnClickRoom(GameObject obj)
        {
            m_RoomList.m_SportView.m_RoomId = obj.name;
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqJoinRoom(obj.name);
        }
    }
}


/// <summary>
/// Panel for joining a room by typing its number.
/// </summary>
public class SeekRoom : IGroup
{
    UIInput m_InputRoomId;
    SportsView m_SportView;
    public SeekRoom()
    {

    }

    protected override void Init(IControlContiner ownerContainer)
    {
        m_SportView = ownerContainer as SportsView;
        m_InputRoomId = GetChild<UIInput>("inputId");
        GameObject objSureJoin =GetChild("btn_seek");
        UIEventListener.Get(objSureJoin).onClick += OnClickSureJoin;

        GameObject objClose = GetChild("Close");
        UIEventListener.Get(objClose).onClick += OnCloseView;

    }

    protected override void OnShow()
    {
        AddLogicEventListener(LogicEventType.JoinRoomNeedPwd);
        AddLogicEventListener(LogicEventType.JoinWaitingRoom);
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.JoinRoomNeedPwd);
        RemoveLogicEventListener(LogicEventType.JoinWaitingRoom);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.JoinRoomNeedPwd)
        {
            m_SportView.m_ObjRoomPwd.SetActive(true);
            m_SportView.m_InputRoomPwd.value = string.Empty;
        }
        else if (package.EventType == LogicEventType.JoinWaitingRoom)
        {
            Hide();
            // Unlike RoomList, this path also opens the create-room panel before confirming the
            // invite.
            m_SportView.m_CreatRoom.Show();
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSureInvite(m_SportView.m_RoomId);
        }
    }

    void OnClickSureJoin(GameObject obj)
    {
        // Only an empty string is skipped; whitespace still goes out as a room id.
        if (m_InputRoomId.value != string.Empty)
        {
            m_SportView.m_RoomId = m_InputRoomId.value;
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqJoinRoom(m_InputRoomId.value);

        }
        // The panel hides even when nothing was sent.
        Hide();

    }

    public void ShowSeekRoom()
    {
        Show();
        m_InputRoomId.value = string.Empty;
    }

    void OnCloseView(GameObject obj)
    {
        Hide();
    }

}

/// <summary>
/// Host view for the create, search and list panels; it owns m_RoomId and the password prompt that
/// the child panels share.
/// </summary>
public class SportsView : IView
{
     
    /// <summary>
    /// The room the player last chose to join; set by a card click or a search, then used by the
    /// password and join requests.
    /// </summary>
    public string m_RoomId;
    public GameObject m_ObjRoomPwd;
    GameObject m_ObjSelect;
    public CreatRoom m_CreatRoom;
    SeekRoom m_SeekRoom;
    RoomList m_RoomList;
    public UIInput m_InputRoomPwd;
    public SportsView()
    {

    }

    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;
        m_Layer = UILayer.Layer1;
               

        m_ObjSelect = GetChild("Select");


        GameObject objCreate =GetChild("create");
        m_CreatRoom = new CreatRoom();
        m_CreatRoom.InitGroup(this, objCreate);


        GameObject objSeek = GetChild("seek");
        m_SeekRoom = new SeekRoom();
        m_SeekRoom.InitGroup(this, objSeek);

        GameObject objJoin = GetChild("Join");
        m_RoomList = new RoomList();
        m_RoomList.InitGroup(this, objJoin);

        GameObject objCreateRoom = GetChild("Select/btn_create");
        UIEventListener.Get(objCreateRoom).onClick += OnClickCreateRoom;

        GameObject objJoinRoom = GetChild("Select/btn_join");
        UIEventListener.Get(objJoinRoom).onClick += OnClickRoomList;

        GameObject objSeekRoom = GetChild("Select/btn_seek");
        UIEventListener.Get(objSeekRoom).onClick += OnClickSeekRoom;

        GameObject objMask= GetChild("Mask");
        UIEventListener.Get(objMask).onClick += OnCloseView;

        GameObject objClose= GetChild("Select/btn_close");
        UIEventListener.Get(objClose).onClick += OnCloseView;


        m_ObjRoomPwd = GetChild("seekNeedPwd");
        m_InputRoomPwd = GetChild<UIInput>("seekNeedPwd/inputId");
        GameObject SureSeekPwd = GetChild("seekNeedPwd/btn_seek");
        UIEventListener.Get(SureSeekPwd).onClick += OnClickSurePwd;

        GameObject objClosePwd = GetChild("seekNeedPwd/Close");
        UIEventListener.Get(objClosePwd).onClick += OnCloseView;





    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    protected override void OnShow()
    {
        // The view resets to the selection state with the password prompt closed each time it is
        // shown.
        InitView();
        AddLogicEventListener(LogicEventType.JoinWaitingRoom);
        AddLogicEventListener(LogicEventType.AddPlayerInRoom);

        AddLogicEventListener(LogicEventType.JoinInTheGame);
        AddLogicEventListener(LogicEventType.JoinRoomNeedPwd);
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.JoinWaitingRoom);
        RemoveLogicEventListener(LogicEventType.AddPlayerInRoom);
        RemoveLogicEventListener(LogicEventType.JoinInTheGame);
        RemoveLogicEventListener(LogicEventType.JoinRoomNeedPwd);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.JoinWaitingRoom)
        {
            m_CreatRoom.Show();
        }
        else if (package.EventType == LogicEventType.AddPlayerInRoom)
        {
            m_CreatRoom.Show();
        }
        else if (package.EventType == LogicEventType.JoinInTheGame)
        {
            PopUIManager.Instance.ShowDialog("SureJoin", SureJoinGameRoom);
        }
        else if (package.EventType == LogicEventType.JoinRoomNeedPwd)
        {
            m_ObjRoomPwd.SetActive(true);
            m_InputRoomPwd.value = string.Empty;
        }
    }

    void SureJoinGameRoom(params object[] args)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqJoinGameRoom(m_RoomId);

    }

    void OnClickSurePwd(GameObject obj)
    {
        if (m_InputRoomPwd.value != string.Empty)
        {
            // The prompt closes before the reply, so a wrong password needs JoinRoomNeedPwd again
            // to reopen it.
            m_ObjRoomPwd.SetActive(false);
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqVerificationPwd(m_RoomId,m_InputRoomPwd.value);
        }
        else
        {
            PopUIManager.Instance.ShowMask("PwdNotNull");
        }
    }

    void InitView()
    {
        m_ObjSelect.SetActive(true);
        m_ObjRoomPwd.SetActive(false);
    }

    void OnClickCreateRoom(GameObject obj)
    {
        m_CreatRoom.ShowCreatRoom();
    }

    void OnCloseView(GameObject obj)
    {
        Hide();
    }

    void OnClickSeekRoom(GameObject obj)
    {
        m_SeekRoom.ShowSeekRoom();
    }

    void OnClickRoomList(GameObject obj)
    {
        m_RoomList.ShowRoomList();
    }

    protected override void OnDestroy()
    {
        m_CreatRoom.Destroy();
        m_RoomList.Destroy();
        m_SeekRoom.Destroy();
    }
}
