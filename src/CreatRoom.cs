/*
 * Runs a room lobby panel where the player creates, views, configures, invites into, leaves or
 * dissolves a game room. Requests go out through PlayerNetLogic, and replies come back as logic
 * events that OnReceiveLogicEvent handles. Each event re-reads the shared room from
 * GamePlayer.Instance.GetGameRoom() to redraw the seat grid, the header labels and the settings
 * inputs. The nested ModeSelect, TimeSelect and SelectPwd classes wrap the dropdowns on the left
 * settings panel, and GameRoomPlayer draws one seat or invite row. Room id, owner id, game time
 * and the transfer target are static, so the nested classes read and write them directly. The
 * settings and invite panels slide on tween pairs whose open state is kept in m_CreatIsShow and
 * m_InviteIsShow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using netData;
public class CreatRoom : IGroup
{
    /// <summary>
    /// Owning view, taken from the cast in Init. Its m_RoomId is used when joining a started game
    /// or the waiting room, and its Hide closes everything when a game starts.
    /// </summary>
    private SportsView m_SportView;

    #region 创建房间
    private UILabel m_RightRoomId;                                                   
    private UILabel m_RightRoomPeople;                                             
    private UILabel m_RightRoomMode;                                               
    
    /// <summary>
    /// Number of seats built in the room grid. ShowPlayerInRoom rounds the player count up to a
    /// multiple of 8, capped at 50. Being static, the value carries over between instances.
    /// </summary>
    private static int MAX_ROOM_PEOPLE = 50;                        
    /// <summary>
    /// Game time sent by OnClickSureChange. TimeSelect.ChangeTime sets it from the picked label,
    /// and UpdateRoomData and ShowPlayerInRoom copy it from the room.
    /// </summary>
    private static int  m_GameTime = 10;
    /// <summary>
    /// Sent as the room type in ReqChangeRoomData. Nothing in this class assigns it after its
    /// initializer.
    /// </summary>
    private static int m_RoomType = 1;
    /// <summary>
    /// Room id from the most recent invite received, used by SureResign if the player accepts.
    /// </summary>
    private string m_InviteRoomId;
    private ModeSelect m_ModeSelect;                                 
    private TimeSelect m_TimeSelect;
    private SelectPwd m_PwdSelect;                                  
    private GameObject m_ObjSelect;                                    
    private TweenAlpha m_TALeft;
    private TweenPosition m_TPLeft;
    /// <summary>
    /// True while the left settings panel has been played forward; ChangePosition reads it to
    /// choose between opening and closing.
    /// </summary>
    private bool m_CreatIsShow ;
    private GameObject m_ObjPlayer;                                   
    /// <summary>
    /// Owner uid cached from the room and compared with GamePlayer.Instance.Uid to decide
    /// owner-only UI. It is static so GameRoomPlayer can read it.
    /// </summary>
    private static string m_RoomOwenId;
    /// <summary>
    /// Room number cached from the room; static so GameRoomPlayer.OperationPlayer can send it.
    /// </summary>
    private static string m_RoomId;                                              
    private GameObject m_ObjCreate;
    /// <summary>
    /// Latest player list taken from the room. GetFriendList uses it to leave out players already
    /// inside, and UpdateRoomData uses it for the head count.
    /// </summary>
    private List<BattleInviteChar> m_roomPlayerList = new List<BattleInviteChar>();    
    private GameObject m_ObjRoomSet;
    private GameObject m_ObjStartGame;
    private GameObject m_ObjSureChange;   
    private GameObject m_ObjChangeMask;              
    /// <summary>
    /// Pool of seat rows in the room grid. ShowPlayerInRoom grows it up to MAX_ROOM_PEOPLE and
    /// never removes rows; rows beyond the player list are shown as empty seats.
    /// </summary>
    private List<GameRoomPlayer> m_PlsyerInRoom = new List<GameRoomPlayer>();      
    private UIGrid m_PlayerInRoomGrid;
    /// <summary>
    /// Name of the row last clicked in PlayerSet, which is the player's name because UpdatePlayer
    /// renames the row's Sprite child; shown in the transfer dialog.
    /// </summary>
    private static string TransferName;
    /// <summary>
    /// Uid recovered from the row name when the transfer button is pressed, sent once the dialog is
    /// confirmed.
    /// </summary>
    private static string TransferUid;
    private UIInput m_InputPwd;
    private UIInput m_InputName;
    #endregion

    #region 邀请组件
    private TweenAlpha m_TAInviteRight;
    private TweenPosition m_TPInviteRight;

    /// <summary>
    /// True while the invite panel has been played forward; ChangeInvitePosition reads it to
    /// toggle.
    /// </summary>
    private bool m_InviteIsShow = false;
    private UIToggle m_ToggleFriend;
    private UIToggle m_TogglePlayer;
    private GameObject m_ObjInvitePlayer;
    private UIGrid m_PlayerGrid;          
    private UIToggle inviteAll;    
    /// <summary>
    /// Each cloned invite row's root mapped to its GameRoomPlayer. The keys' UIToggle values decide
    /// who is invited. It is always cleared together with destroying the grid children, so no key
    /// refers to a destroyed row.
    /// </summary>
    private Dictionary<GameObject, GameRoomPlayer> m_ObjDic = new Dictionary<GameObject,GameRoomPlayer>();
    #endregion

    /// <summary>
    /// Runs once. Caches widgets by path under this group's root and wires click handlers. Both
    /// "left/Sprite" and "left/mask" close the settings panel, and the root "Sprite" opens the
    /// leave or dissolve dialog.
    /// </summary>
    protected override void Init(IControlContiner ownerContainer)
    {
        m_SportView = ownerContainer as SportsView;
        m_RightRoomId = GetChild<UILabel>("right/top/roomId");
        m_RightRoomPeople = GetChild<UILabel>("right/top/num");
        m_RightRoomMode = GetChild<UILabel>("right/top/mode");

        GameObject ObjSet = GetChild("left/Sprite");
        UIEventListener.Get(ObjSet).onClick = OnClickCloseSet;
        GameObject mask = GetChild("left/mask");
        UIEventListener.Get(mask).onClick = OnClickCloseSet;
        GameObject objcreat = GetChild("Sprite");
        UIEventListener.Get(objcreat).onClick = OnClickCreateRight;     
        GameObject btninvite = GetChild("right/btn_invite");
        UIEventListener.Get(btninvite).onClick = OnClickCreatInvite;
        m_PlayerInRoomGrid = GetChild<UIGrid>("right/UIScrollView/UIGrid");
        m_ObjPlayer = GetChild("right/UIScrollView/UIGrid/player");
        m_ObjRoomSet = GetChild("right/btn_set");
        UIEventListener.Get(m_ObjRoomSet).onClick = OnClickRoomSet;
        m_ObjSureChange = GetChild("left/btn_sure");
        UIEventListener.Get(m_ObjSureChange).onClick = OnClickSureChange;
        m_ObjChangeMask = GetChild("left/UIScrollView/Sprite");
        m_TALeft = GetChild<TweenAlpha>("left");
        m_TPLeft = GetChild<TweenPosition>("left");
        m_ObjStartGame = GetChild("right/btn_start");
        UIEventListener.Get(m_ObjStartGame).onClick = StartGame;
        m_InputPwd = GetChild<UIInput>("left/UIScrollView/UIGrid/inputPwd");
        m_InputName = GetChild<UIInput>("left/UIScrollView/UIGrid/inputName");
        // 创建房间
        GameObject objModeSelect = GetChild("left/UIScrollView/UIGrid/selectMode");
        GameObject objTimeSelect = GetChild("left/UIScrollView/UIGrid/selectTime");
        GameObject objPwdSelect = GetChild("left/UIScrollView/UIGrid/selectPwd");
        // Each dropdown helper is given its widget root; the parent argument is accepted but not
        // kept by any of them.
        m_ModeSelect = new ModeSelect(objModeSelect,this);
        m_TimeSelect = new TimeSelect(objTimeSelect, this);
        m_PwdSelect = new SelectPwd(objPwdSelect, this);


        #region 初始化邀请值
        m_TAInviteRight = GetChild<TweenAlpha>("invite");
        m_TPInviteRight = GetChild<TweenPosition>("invite");
        GameObject obj = GetChild("invite/btn_sure");
        UIEventListener.Get(obj).onClick = OnClickSureInvite;
        // Only tabs "1" and "3" are looked up here. Both feed OnClickPlayer, which branches on the
        // toggle's name.
        m_ToggleFriend = GetChild<UIToggle>("invite/top/TabGrid/1");
        EventDelegate.Add(m_ToggleFriend.onChange, OnClickPlayer);
        m_TogglePlayer = GetChild<UIToggle>("invite/top/TabGrid/3");
        EventDelegate.Add(m_TogglePlayer.onChange, OnClickPlayer);
        inviteAll = GetChild<UIToggle>("invite/all");
        EventDelegate.Add(inviteAll.onChange, OnClickInviteAll);
        // Template row cloned for every invite entry in GetFriendList.
        m_ObjInvitePlayer = GetChild("invite/UIScrollView/player");

        GameObject Mask = GetChild("invite/Sprite");
        UIEventListener.Get(Mask).onClick = OnClickCloseInvite;

        GameObject inviteMask = GetChild("invite/mask");
        UIEventListener.Get(inviteMask).onClick = OnClickCloseInvite;

        m_PlayerGrid = GetChild<UIGrid>("invite/UIScrollView/UIGridInvite");
        #endregion
    }

    protected override void OnShow()
    {
        // Subscribes to every event type that OnReceiveLogicEvent handles. OnHide removes the same
        // set, so these events are handled only while the group is shown.
        AddLogicEventListener(LogicEventType.OpenPwd);
        AddLogicEventListener(LogicEventType.ClosePwd);
        AddLogicEventListener(LogicEventType.InviteAll);
        AddLogicEventListener(LogicEventType.CancelInviteAll);
        AddLogicEventListener(LogicEventType.RevertCreatRoom);               //创建房间
        AddLogicEventListener(LogicEventType.RevertFriendList);                 //邀请好友列表
        AddLogicEventListener(LogicEventType.DissolutionRoom);                     //解散房间
        AddLogicEventListener(LogicEventType.OperationPlayer);                     //踢出房间
        AddLogicEventListener(LogicEventType.AddPlayerInRoom);                      //进入房间
        AddLogicEventListener(LogicEventType.CrapOutPlayer);                                //被踢出房间                              
        AddLogicEventListener(LogicEventType.RevertStartGame);                         //房主开始练习，返回
        AddLogicEventListener(LogicEventType.RoomDataUpdate);                   //更新房间设置通知
        AddLogicEventListener(LogicEventType.ChangeRoomOwener);                 //房主变化
        AddLogicEventListener(LogicEventType.RevertInvite);
        AddLogicEventListener(LogicEventType.JoinInTheGame);                  //是否加入房间（游戏已经开始）
        AddLogicEventListener(LogicEventType.GetPlayerInvite);                     //玩家收到房间邀请
        AddLogicEventListener(LogicEventType.JoinWaitingRoom);                  //转到游戏大厅
    }

    protected override void OnHide()
    {
        //创建房间
        RemoveLogicEventListener(LogicEventType.RevertCreatRoom);
        RemoveLogicEventListener(LogicEventType.RevertFriendList);
        RemoveLogicEventListener(LogicEventType.DissolutionRoom);
        RemoveLogicEventListener(LogicEventType.OperationPlayer);
        RemoveLogicEventListener(LogicEventType.AddPlayerInRoom);
        RemoveLogicEventListener(LogicEventType.CrapOutPlayer);
        RemoveLogicEventListener(LogicEventType.RevertStartGame);
        RemoveLogicEventListener(LogicEventType.RoomDataUpdate);
        RemoveLogicEventListener(LogicEventType.ChangeRoomOwener);

        RemoveLogicEventListener(LogicEventType.OpenPwd);
        RemoveLogicEventListener(LogicEventType.ClosePwd);
        RemoveLogicEventListener(LogicEventType.InviteAll);
        RemoveLogicEventListener(LogicEventType.CancelInviteAll);
        RemoveLogicEventListener(LogicEventType.RevertInvite);
        RemoveLogicEventListener(LogicEventType.JoinInTheGame);
        RemoveLogicEventListener(LogicEventType.GetPlayerInvite);
        RemoveLogicEventListener(LogicEventType.JoinWaitingRoom);
    }

    /// <summary>
    /// Dispatches on event type through separate if blocks. Most branches read the current state
    /// from the shared room rather than from the package; only the friend list, dissolution, kick
    /// and invite branches cast EventObject[0].
    /// </summary>
    public override void OnReceiveLogicEvent(EventPackage package)
    {
        //创建房间成功
        if (package.EventType == LogicEventType.RevertCreatRoom)
        {         
            // Caches list, room number and owner first, because RevertCreat, OtherInRoom and
            // UpdateRoom read these fields.
            m_roomPlayerList = GamePlayer.Instance.GetGameRoom().PlayerList;
            m_RoomId = GamePlayer.Instance.GetGameRoom().RoomNum;
            m_RoomOwenId = GamePlayer.Instance.GetGameRoom().RoomOwenId;
            // The owner gets the start button. Anyone else opens SportsView first and then sees
            // the room without the start button.
            if (GamePlayer.Instance.Uid == m_RoomOwenId)
            {
                RevertCreat(m_roomPlayerList); 
            }
            else
            {
                GUIManager.Instance.ShowView<SportsView>();
                OtherInRoom(m_roomPlayerList);
            }
            UpdateRoom(m_roomPlayerList.Count);           
            UpdateRoomData();
        }

        //邀请好友返回
        if (package.EventType == LogicEventType.RevertFriendList)
        {
            // EventObject[0] must be a BattleInviteChars, otherwise the cast throws.
            BattleInviteChars tempData = (BattleInviteChars)package.EventObject[0];
            List<BattleInviteChar> inviteList = tempData.charList;
            GetFriendList(inviteList);            
        }      
        //房间解散
        if (package.EventType == LogicEventType.DissolutionRoom)
        {
            string roomId = (string)package.EventObject[0];
            // Dissolution of any other room is ignored. The owner gets no float here, since the
            // owner started the dissolution.
            if (m_RoomId == roomId)
            {
                Hide();
                if (GamePlayer.Instance.Uid != m_RoomOwenId)
                {
                    PopUIManager.Instance.ShowFloat("DissolutionRoom");
                }
            }
        }
        //玩家被操作
        if (package.EventType == LogicEventType.OperationPlayer)
        {
            // Reloads the list after a player change and redraws the seats. The header count is
            // updated inside ShowPlayerInRoom; UpdateRoom is not called here, unlike in the join
            // branch.
            List<BattleInviteChar> playerList = GamePlayer.Instance.GetGameRoom().PlayerList;
            m_roomPlayerList = playerList;
            if (GamePlayer.Instance.Uid == m_RoomOwenId)
            {                           
                RevertCreat(playerList);
            }
            else
            {
                OtherInRoom(playerList);
            }          
        }
        //玩家加入返回
        if (package.EventType == LogicEventType.AddPlayerInRoom)
        {
            List<BattleInviteChar> playerList = GamePlayer.Instance.GetGameRoom().PlayerList;
            m_roomPlayerList = playerList;
            if (GamePlayer.Instance.Uid == m_RoomOwenId)
            {
                RevertCreat(playerList);
            }
            else
            {
                OtherInRoom(playerList);
            }
            UpdateRoom(playerList.Count);
        }
        //被踢出房间返回
        if (package.EventType == LogicEventType.CrapOutPlayer)
        {
            string crarOutId = (string)package.EventObject[0];
            // Only the player whose uid matches the kicked id reacts; everyone else keeps the
            // panel.
            if (GamePlayer.Instance.Uid == crarOutId)
            {
                PopUIManager.Instance.ShowMask("KickedOut");
                Hide();
            }
        }
        //开始游戏
        if (package.EventType == LogicEventType.RevertStartGame)
        {
            // Hides the whole SportsView, not only this group.
            m_SportView.Hide();
        }
        //更新房间数据
        if (package.EventType == LogicEventType.RoomDataUpdate)
        {
            // Only the owner, who sent the change, sees the success float; every member refreshes
            // the settings.
            if (GamePlayer.Instance.Uid == m_RoomOwenId)
            {              
                PopUIManager.Instance.ShowFloat("ChangeSuccess");
            }
            UpdateRoomData();
        }
        //房主改变
        if (package.EventType == LogicEventType.ChangeRoomOwener)
        {
            // The owner is read again from the room. The new owner gets a float and the start
            // button, and everyone else redraws without it, reusing the cached list.
            m_RoomOwenId = GamePlayer.Instance.GetGameRoom().RoomOwenId;
            if (GamePlayer.Instance.Uid == m_RoomOwenId)
            {
                PopUIManager.Instance.ShowFloat("ChangeRoomOwener");
                RevertCreat(m_roomPlayerList);
            }
            else
            {
                OtherInRoom(m_roomPlayerList);
            }
        }

        // OpenPwd and ClosePwd are raised by SelectPwd.ChangePwd, and InviteAll and
        // CancelInviteAll by OnClickInviteAll, all through the dispatcher, so they arrive here
        // only while subscribed.
        if (package.EventType == LogicEventType.OpenPwd)
        {
            OnShowPwd();
        }
        if (package.EventType == LogicEventType.ClosePwd)
        {
            OnHidePwd();
        }
        if (package.EventType == LogicEventType.InviteAll)
        {
            InviteAllPlayer();
        }
        if (package.EventType == LogicEventType.CancelInviteAll)
        {
            CancelInviteAll();
        }
        if (package.EventType == LogicEventType.RevertInvite)
        {
            PopUIManager.Instance.ShowFloat("InviteSuccess");
        }
        if (package.EventType == LogicEventType.JoinInTheGame)
        {
            // Confirming runs SureJoinGameRoom, which joins the room id held by SportsView.
            PopUIManager.Instance.ShowDialog("SureJoin", SureJoinGameRoom, null);
        }
        if (package.EventType == LogicEventType.GetPlayerInvite)
        {
            // Keeps the invite's room id for SureResign; the dialog text is formatted with the
            // inviter's name.
            InviteInfo info = (InviteInfo)package.EventObject[0];
            m_InviteRoomId = info.roomId;
            PopUIManager.Instance.ShowDialog(UIHelper.GetLanguageText("SureInvite", new object[] { info.name}), SureResign, null);
        }

        if (package.EventType == LogicEventType.JoinWaitingRoom)
        {
            // Sends the same accept request as SureResign, but with the room id held by
            // SportsView.
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSureInvite(m_SportView.m_RoomId);
        }
    }

    private void SureResign(params object[] args)
    {
        // Dialog callback; the arguments are ignored and the room id stored from the last invite
        // is used.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSureInvite(m_InviteRoomId);
    }

    /// <summary>
    /// 创建房间
    /// </summary>
    public void ShowCreatRoom()
    {
        // Show runs before the request so the RevertCreatRoom listener is registered before the
        // reply arrives.
        Show();
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendCreatRoom(1);
    }
    
    /// <summary>
    /// 更新房间信息
    /// </summary>
    /// <param name="num"></param>
    private void UpdateRoom(int num)
    {
        // Header reads "[id]name", falling back to the id when the room has no name; room 123 with
        // no name shows "[123]123".
        if (string.IsNullOrEmpty(GamePlayer.Instance.GetGameRoom().Name))
        {
            m_RightRoomId.text = string.Format("[{0}]{1}", m_RoomId, m_RoomId);
        }
        else
        {
            m_RightRoomId.text = string.Format("[{0}]{1}", m_RoomId, GamePlayer.Instance.GetGameRoom().Name);
        }
        // Shows num over a fixed 50, for example "(3/50)".
        m_RightRoomPeople.text = string.Format("({0}/{1})", num, 50);
        int temp = GamePlayer.Instance.GetGameRoom().Mode;
        // Mode 1 passes the room's game time into the "Leisure" text; any other mode passes 10.
        if (temp == 1)
        {
            m_RightRoomMode.text = UIHelper.GetLanguageText("Leisure", new object[] { GamePlayer.Instance.GetGameRoom().GameTime});
        }
        else
        {
            m_RightRoomMode.text = UIHelper.GetLanguageText("Leisure", new object[] { 10 });
        }
    }
    
    /// <summary>
    /// 房间设置
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickRoomSet(GameObject obj)
    {
        // Toggles the settings panel. Calling ChangeInvitePosition and then
        // ReductionInvitePosition always leaves the invite panel reversed and m_InviteIsShow
        // false, whatever its state was.
        m_UIGameObj.SetActive(true);
        ChangePosition();
        ChangeInvitePosition();
        ReductionInvitePosition();

        // Prefills the name input with the room name, or with the room id when the name is empty.
        if (string.IsNullOrEmpty(GamePlayer.Instance.GetGameRoom().Name))
        {
            m_InputName.value =  m_RoomId.ToString();
        }
        else
        {
            m_InputName.value = GamePlayer.Instance.GetGameRoom().Name;
        }

        // The owner gets the confirm button and an editable panel. Others see the mask over the
        // settings instead, and their client asks the server for the room data.
        if (GamePlayer.Instance.Uid == m_RoomOwenId)
        {           
            m_ObjSureChange.SetActive(true);
            m_ObjChangeMask.SetActive(false);          
        }
        else
        {
            m_ObjSureChange.SetActive(false);
            m_ObjChangeMask.SetActive(true);           
        }
        if (GamePlayer.Instance.Uid != m_RoomOwenId)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqCheckRoomData();
        }
    }

    private void SureJoinGameRoom(params object[] args)
    {
        // Closes this group and SportsView before asking to join the running game.
        Hide();
        m_SportView.Hide();
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqJoinGameRoom(m_SportView.m_RoomId);
    }

    private void InviteAllPlayer()
    {
        // Ticks every row built by GetFriendList; rows not in m_ObjDic are untouched.
        foreach (var v in m_ObjDic.Keys)
        {
            v.GetComponent<UIToggle>().value = true;
        }
    }

    private void CancelInviteAll()
    {
        foreach (var v in m_ObjDic.Keys)
        {
            v.GetComponent<UIToggle>().value = false;
        }
    }

    /// <summary>
    /// 显示密码
    /// </summary>
    private void OnShowPwd()
    {
        // Reached through the OpenPwd event, so the input appears only while this group listens.
        m_InputPwd.gameObject.SetActive(true);
    }

    /// <summary>
    /// 隐藏密码
    /// </summary>
    private void OnHidePwd()
    {
        m_InputPwd.gameObject.SetActive(false);
    }

    private void UpdateRoomData()
    {
        // A non-empty password selects "on" and fills the input. ChangePwd also raises OpenPwd,
        // which shows the input when the event is handled. An empty password selects "off" and
        // hides the input directly.
        if (!string.IsNullOrEmpty(GamePlayer.Instance.GetGameRoom().RoomPwd))
        {
            m_PwdSelect.ChangePwd(1);
            m_InputPwd.value = GamePlayer.Instance.GetGameRoom().RoomPwd;
        }
        else
        {
            m_PwdSelect.ChangePwd(0);
            m_InputPwd.gameObject.SetActive(false);
        }
        m_InputName.value = GamePlayer.Instance.GetGameRoom().Name;
        // Label and static game time both come from the room, so the next confirm sends the same
        // time unless the user picks another.
        m_GameTime = GamePlayer.Instance.GetGameRoom().GameTime;
        m_TimeSelect.m_LblTimeSelect.text = GamePlayer.Instance.GetGameRoom().GameTime.ToString();
        if (string.IsNullOrEmpty(GamePlayer.Instance.GetGameRoom().Name))
        {
            m_RightRoomId.text = string.Format("[{0}]{1}", m_RoomId, m_RoomId);
        }
        else
        {
            m_RightRoomId.text = string.Format("[{0}]{1}", m_RoomId, GamePlayer.Instance.GetGameRoom().Name);
        }
        // The count comes from the cached list, so it reflects the last list taken from the room.
        m_RightRoomPeople.text = string.Format("({0}/{1})", m_roomPlayerList.Count, 50);
        int temp = GamePlayer.Instance.GetGameRoom().Mode;
        // Same mode rule as UpdateRoom: mode 1 shows the room's game time, otherwise 10.
        if (temp == 1)
        {
            m_RightRoomMode.text = UIHelper.GetLanguageText("Leisure", new object[] { GamePlayer.Instance.GetGameRoom().GameTime });
        }
        else
        {
            m_RightRoomMode.text = UIHelper.GetLanguageText("Leisure", new object[] { 10 });
        }
    }

    /// <summary>
    /// 关闭邀请面板
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickCloseInvite(GameObject obj)
    {
        // Clears the map and destroys the rows together, then reverses the invite tweens.
        m_ObjDic.Clear();
        NGUITools.DestroyChildren(m_PlayerGrid.transform);
        m_TPInviteRight.PlayReverse();
        m_TAInviteRight.PlayReverse();
        m_InviteIsShow = false;
    }

    /// <summary>
    /// 邀请所有好友
    /// </summary>
    private void OnClickInviteAll()
    {            
        // UIToggle.current is the toggle whose onChange fired. Rather than ticking rows itself, it
        // broadcasts an event that InviteAllPlayer or CancelInviteAll handles.
        if(UIToggle.current.value)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.InviteAll);
        }
        else
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.CancelInviteAll);
        }
    }

    /// <summary>
    /// 更新邀请列表
    /// </summary>
    /// <param name="list"></param>
    private void GetFriendList(List<BattleInviteChar> list)
    {
        // Rebuilds the invite list from scratch, so rows from an earlier tab or request are
        // removed first.
        m_ObjDic.Clear();
        NGUITools.DestroyChildren(m_PlayerGrid.transform);
        List<string> uidList = new List<string>();
        // With an empty room list, no uids are excluded and every entry gets a row.
        if(m_roomPlayerList.Count > 0)
        {
            for (int i = 0; i < m_roomPlayerList.Count;i++ )
            {
                uidList.Add(m_roomPlayerList[i].uid);
            }
        }
        // Leaves out players already in the room. For friends A, B and C where B is in the room,
        // rows are built for A and C, passed indexes 0 and 2.
        for (int i = 0; i < list.Count;i++ )
        {
            if(!uidList.Contains(list[i].uid))
            {
                // Rows from any earlier list are removed first, so a row is cloned for every
                // player who is not already in the room.
                GameRoomPlayer roomplay = CloneGroup<GameRoomPlayer>(m_ObjInvitePlayer);
                // UpdatePlayer reparents the row under the invite grid and names it "a" or "b"
                // followed by the uid, which OnClickSureInvite later strips.
                roomplay.UpdatePlayer(list[i], m_PlayerGrid.transform,i);
                m_ObjDic.Add(roomplay.m_ObjPlayer, roomplay);
            }            
        }
        m_PlayerGrid.Reposition();
    }
    
    /// <summary>
    /// 选择好友
    /// </summary>
    private void OnClickPlayer()
    {
        // Ignores tab changes unless the invite panel's alpha is exactly 1, for example during its
        // tween. OnClickCreatInvite sends its own friend list request, so SelectInvite's tab
        // change does not need to.
        if (m_TAInviteRight.gameObject.GetComponent<UIPanel>().alpha != 1)
        {
            return;
        }
        string tempStr = UIToggle.current.name;
        // Unchecking a tab also fires onChange; only the tab that became checked sends a request.
        if(UIToggle.current.value == false)
        {
            return;
        }
        // Tab "2" only logs, and Init wires no toggle with that name.
        if (tempStr == "1")
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqFriendList();
        }
        else if (tempStr == "2")
        {
            Debuger.Log("Invite Team!!");
        }
        else if (tempStr == "3")
        {          
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqNearby();
        } 
    }

    /// <summary>
    /// 确认邀请
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickSureInvite(GameObject obj)
    {
        // Collects checked rows. Dropping the first character of a row name gives the uid, since
        // UpdatePlayer names rows "a" or "b" plus the uid; "b42" becomes "42".
        List<string> list = new List<string>();
        foreach (var v in m_ObjDic.Keys)
        {
            if(v.GetComponent<UIToggle>().value)
            {
                list.Add(v.name.Substring(1));
            }
        }
        // With nothing ticked, a mask message shows and no request is sent. In both cases the rows
        // are destroyed and the panel closes.
        if (list.Count > 0)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqInvitePlayer(list);
        }
        else
        {
            PopUIManager.Instance.ShowMask("NoBodyInvite");
        }
        m_ObjDic.Clear();
        NGUITools.DestroyChildren(m_PlayerGrid.transform);
        InvitePlayReverse();
    }

    /// <summary>
    /// 开始游戏
    /// </summary>
    /// <param name="obj"></param>
    private void StartGame(GameObject obj)
    {
        // The reply arrives as RevertStartGame, which hides SportsView.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqStartGame();
    }

    /// <summary>
    /// 恢复邀请面板
    /// </summary>
    private void ReductionInvitePosition()
    {
        // Same steps as InvitePlayReverse; always closes the invite panel without checking its
        // state.
        m_TPInviteRight.PlayReverse();
        m_TAInviteRight.PlayReverse();
        m_InviteIsShow = false;
    }

    /// <summary>
    /// 改变设置显示
    /// </summary>
    private void ChangePosition()
    {
        // Enables the alpha tween before playing it. Then it opens the panel if closed, or
        // reverses it if open.
        m_TALeft.enabled = true;
        if (!m_CreatIsShow)
        {
            m_TALeft.PlayForward();
            m_TPLeft.PlayForward();
            m_CreatIsShow = true;
        }
        else
        {
            CreatePlayReverse();
        }
    }     

    /// <summary>
    /// 确认修改
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickSureChange(GameObject obj)
    {            
        // The panel closes before the name check, so a rejected name also closes it.
        CreatePlayReverse();
        string name = m_InputName.value;
        // A name matching the word filter shows "RoleRoomInvalid" and sends nothing.
        if (DataManager.Instance.FilterWordContainer.IsMatch(ref name))
        {
            PopUIManager.Instance.ShowMask("RoleRoomInvalid");
            return;
        }    
        // Sends the static m_RoomType and m_GameTime. m_GameTime is last set by
        // TimeSelect.ChangeTime or UpdateRoomData. The password goes only while its input is shown.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqChangeRoomData(m_InputName.value,m_RoomType,m_GameTime, m_InputPwd.gameObject.activeSelf ? m_InputPwd.value : string.Empty);        
    }

    /// <summary>
    /// 邀请设置显示
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickCreatInvite(GameObject obj)
    {              
        // Resets the invite-all toggle, toggles the invite panel, closes settings, selects the
        // friend tab and asks for the friend list. Its reply, RevertFriendList, builds the rows.
        inviteAll.value = false;
        ChangeInvitePosition();
        ReductionPosition();
        SelectInvite();
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqFriendList();            
    }

    /// <summary>
    /// 选择好友
    /// </summary>
    private void SelectInvite()
    {
        // Checking the friend tab fires OnClickPlayer, which sends nothing unless the invite
        // panel's alpha is exactly 1.
        m_ToggleFriend.value = true;
    }

    /// <summary>
    /// 创建房间右侧按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickCreateRight(GameObject obj)
    {
        // The owner is asked to dissolve the room; anyone else is asked to leave it.
        if (m_RoomOwenId == GamePlayer.Instance.Uid)
        {
            PopUIManager.Instance.ShowDialog("SureDissolutionRoom", "SureLeave", "NoLeave", SureDissolution);
        }
        else
        {
            PopUIManager.Instance.ShowDialog("SureLeaveRoom", "SureLeave", "NoLeave", SureLeave);
        }
    }

    /// <summary>
    /// 解散房间
    /// </summary>
    /// <param name="args"></param>
    private void SureDissolution(params object[] args)
    {
        // Hides right after sending, without waiting for the DissolutionRoom event.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqDissolutionRoom(m_RoomId);
        Hide();
    }

    /// <summary>
    /// 离开房间
    /// </summary>
    /// <param name="args"></param>
    private void SureLeave(params object[] args)
    {
        // Hides right after sending the leave request.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqLeaveRoom(m_RoomId);
        Hide();
    }

    /// <summary>
    /// 恢复输入设置面板
    /// </summary>
    private void CreatePlayReverse()
    {
        // Closes the settings panel unconditionally and clears its open flag.
        m_TALeft.PlayReverse();
        m_TPLeft.PlayReverse();
        m_CreatIsShow = false;
    }
    
    /// <summary>
    /// 改变邀请面板显示
    /// </summary>
    private void ChangeInvitePosition()
    {
        // Enables the alpha tween, then opens the invite panel if closed or reverses it if open.
        m_TAInviteRight.enabled = true;
        if (!m_InviteIsShow)
        {
            m_TAInviteRight.PlayForward();
            m_TPInviteRight.PlayForward();
            m_InviteIsShow = true;
        }
        else
        {
            InvitePlayReverse();
        }
    }

    /// <summary>
    /// 恢复邀请面板
    /// </summary>
    private void InvitePlayReverse()
    {
        // Closes the invite panel unconditionally and clears its open flag.
        m_TPInviteRight.PlayReverse();
        m_TAInviteRight.PlayReverse();
        m_InviteIsShow = false;
    }

    /// <summary>
    /// 恢复设置界面
    /// </summary>
    private void ReductionPosition()
    {
        // Same steps as CreatePlayReverse, used when the invite panel opens.
        m_TALeft.PlayReverse();
        m_TPLeft.PlayReverse();
        m_CreatIsShow = false;
    }


    /// <summary>
    /// 房间广播创建完成
    /// </summary>
    /// <param name="list"></param>
    private void RevertCreat(List<BattleInviteChar> list)
    {
        // Owner view: the start button is shown before the seats are drawn.
        m_ObjStartGame.SetActive(true);
        ShowPlayerInRoom(list);
    }

    /// <summary>
    /// 进入他人创建的房间
    /// </summary>
    /// <param name="list"></param>
    private void OtherInRoom(List<BattleInviteChar> list)
    {
        // Member view: the start button is hidden before the seats are drawn.
        m_ObjStartGame.SetActive(false);
        ShowPlayerInRoom(list);
    }

    /// <summary>
    /// 显示房间中玩家信息
    /// </summary>
    /// <param name="list"></param>
    private void ShowPlayerInRoom(List<BattleInviteChar> list)
    {
        // Syncs the password, time and mode dropdowns from the room before drawing seats.
        // ChangePwd raises OpenPwd or ClosePwd, which toggle the password input.
        m_PwdSelect.ChangePwd(string.IsNullOrEmpty(GamePlayer.Instance.GetGameRoom().RoomPwd) ? 0 : 1);
        m_TimeSelect.m_LblTimeSelect.text = GamePlayer.Instance.GetGameRoom().GameTime.ToString();
        m_GameTime = GamePlayer.Instance.GetGameRoom().GameTime;
        m_ModeSelect.ChangeSelect();         
        // Rounds the seat count up to the next multiple of 8, with 50 as the last step. For
        // example, 11 players give 16 seats, and 49 or 50 give 50; above 50 the previous value
        // stays.
        if (list.Count <= 8)
        {
            MAX_ROOM_PEOPLE = 8;
        }
        else if(list.Count <= 16)
        {
            MAX_ROOM_PEOPLE = 16;
        }
        else if (list.Count <= 24)
        {
            MAX_ROOM_PEOPLE = 24;
        }
        else if (list.Count <= 32)
        {
            MAX_ROOM_PEOPLE = 32;
        }
        else if (list.Count <= 40)
        {
            MAX_ROOM_PEOPLE = 40;
        }
        else if (list.Count <= 48)
        {
            MAX_ROOM_PEOPLE = 48;
        }
        else if (list.Count <= 50)
        {
            MAX_ROOM_PEOPLE = 50;
        }
        // If the pool is smaller than the target, missing rows are cloned as empty seats and
        // existing rows get their player. With 8 rows and 11 players the target is 16: rows 0 to 7
        // get players and rows 8 to 15 are cloned empty.
        if (m_PlsyerInRoom.Count < MAX_ROOM_PEOPLE)
        {
            for (int i = 0; i < MAX_ROOM_PEOPLE; i++)
            {
                if (i >= m_PlsyerInRoom.Count)
                {
                    GameRoomPlayer aa = CloneGroup<GameRoomPlayer>(m_ObjPlayer);

                    m_PlsyerInRoom.Add(aa);
                    // A fresh row starts as an empty seat named "c" followed by its index.
                    m_PlsyerInRoom[i].UpdatePlayer(null, null,i);
                }
                else
                {
                    if (i < list.Count)
                    {
                        m_PlsyerInRoom[i].UpdatePlayer(list[i], null, i);
                    }
                }
            }
        }
        else
        {
            // If the pool is already big enough, rows past the list become empty seats. After 20
            // players drop to 5, all 24 rows stay, 19 of them empty.
            for (int i = 0; i < m_PlsyerInRoom.Count;i++ )
            {
                if (i < list.Count)
                {
                    m_PlsyerInRoom[i].UpdatePlayer(list[i],null,i);
                }
                else
                {
                    m_PlsyerInRoom[i].UpdatePlayer(null,null,i);
                }
            }
        }
        // This pass writes every listed player to its seat, including seats that were just cloned
        // empty; with 11 players, rows 8 to 10 get players here.
        for (int i = 0; i < list.Count; i++)
        {
            if (i < list.Count)
            {
                m_PlsyerInRoom[i].UpdatePlayer(list[i], null, i);
            }
        }
        // Clears any highlight left from PlayerSet on every seat.
        for (int i = 0;i < m_PlsyerInRoom.Count; i++)
        {
            m_PlsyerInRoom[i].ReductionSelect();
        }
        if (string.IsNullOrEmpty(GamePlayer.Instance.GetGameRoom().Name))
        {
            m_RightRoomId.text = string.Format("[{0}]{1}", m_RoomId, m_RoomId);
        }
        else
        {
            m_RightRoomId.text = string.Format("[{0}]{1}", m_RoomId, GamePlayer.Instance.GetGameRoom().Name);
        }
        // Head count is shown over a fixed 50, as in UpdateRoom.
        m_RightRoomPeople.text = string.Format("({0}/{1})", list.Count, 50);

        // Lays out the grid again after rows were added or changed.
        m_PlayerInRoomGrid.Reposition();
    }

    /// <summary>
    /// 关闭设置面板
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickCloseSet(GameObject obj)
    {              
        // Closes the settings panel and clears its flag, the same steps as CreatePlayReverse.
        m_TALeft.PlayReverse();
        m_TPLeft.PlayReverse();
        m_CreatIsShow = false;        
    }

    #region 自定义组件
    /// <summary>
    /// 模式选择
    /// </summary>
    private class ModeSelect
    {           
        private GameObject m_ObjWgt;                    
        private TweenAlpha m_TASelect;                  
        private TweenScale m_TSSelect;   
        private UILabel m_LblSelect;           
        private UILabel m_LblMode1;                              
        private GameObject m_ObjMask;
        /// <summary>
        /// True while the mode dropdown is open; both toggling and hiding depend on it.
        /// </summary>
        bool m_IsShow;
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="obj"></param>
        public ModeSelect(GameObject obj,CreatRoom parent)
        {
            // Only the widget root is kept; the parent argument is ignored.
            this.m_ObjWgt = obj;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            GameObject objSelect = UIHelper.GetChild(m_ObjWgt, "btn_Select");                           
            // The button and the background mask share one toggle handler, so clicking outside
            // closes the dropdown.
            UIEventListener.Get(objSelect).onClick = OnClickSelect;               
            m_TASelect = UIHelper.GetChild<TweenAlpha>(m_ObjWgt, "select");                             
            m_TSSelect = UIHelper.GetChild<TweenScale>(m_ObjWgt, "select");                    
            m_LblSelect = UIHelper.GetChild<UILabel>(m_ObjWgt, "btn_Select/lbl_Select");              
            // Only the "mode1" entry is read. Clicking its parent copies its text into the button
            // label.
            m_LblMode1 = UIHelper.GetChild<UILabel>(m_ObjWgt, "select/grid/mode1/Label");         
            UIEventListener.Get(m_LblMode1.transform.parent.gameObject).onClick = ChangeSelect;
            m_ObjMask = UIHelper.GetChild(m_ObjWgt,"Sprite");
            UIEventListener.Get(m_ObjMask).onClick = OnClickSelect;
        }

        /// <summary>
        /// 点击选择模式
        /// </summary>
        private void OnClickSelect(GameObject obj)
        {
            // Opens by playing both tweens forward and showing the mask; the second call reverses
            // both and hides the mask.
            if (!m_IsShow)
            {
                m_TASelect.PlayForward();
                m_TSSelect.PlayForward();
                m_IsShow = true;
                m_ObjMask.SetActive(true);
            }
            else
            {
                m_TASelect.PlayReverse();
                m_TSSelect.PlayReverse();
                m_IsShow = false;
                m_ObjMask.SetActive(false);
            }
        }
        
        /// <summary>
        ///  隐藏模式设置
        /// </summary>
        private void HideSelect()
        {
            // Does nothing when already closed, so it can be called after any choice.
            if (m_IsShow)
            {
                m_TASelect.PlayReverse();
                m_TSSelect.PlayReverse();                
                m_IsShow = false;
                m_ObjMask.SetActive(false);
            }
        }

        /// <summary>
        /// 开始游戏模式选择改变
        /// </summary>
        public void ChangeSelect()
        {
            // Called from ShowPlayerInRoom. It always shows the mode1 text, whatever mode the room
            // has.
            m_LblSelect.text = m_LblMode1.text;
            HideSelect();
        }

        /// <summary>
        /// 开始游戏模式选择改变
        /// </summary>
        private void ChangeSelect(GameObject obj)
        {
            // Click handler version of the public overload, with the same effect.
            m_LblSelect.text = m_LblMode1.text;
            HideSelect();            
        }        
    }

    /// <summary>
    /// 时长
    /// </summary>
    private class TimeSelect
    {
        private GameObject m_ObjWgt;           
        private GameObject m_ObjMask;        
        private TweenAlpha m_TASelect;          
        private TweenScale m_TSSelect; 
        /// <summary>
        /// True while the time dropdown is open.
        /// </summary>
        bool m_IsShow;
        /// <summary>
        /// Public so CreatRoom can write the shown time directly from room data.
        /// </summary>
        public UILabel m_LblTimeSelect;         
        /// <summary>
        /// Three option labels, read from children "select/grid/0" to "select/grid/2".
        /// </summary>
        private UILabel[] m_LblTime = new UILabel[3];        
        private UIButton[] m_TimeSelect = new UIButton[3];
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="obj"></param>
        public TimeSelect(GameObject obj,CreatRoom parent)
        {
            this.m_ObjWgt = obj;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            GameObject objSelect = UIHelper.GetChild(m_ObjWgt, "btn_Select");                             
            UIEventListener.Get(objSelect).onClick = OnClickSelect;                                      
            m_LblTimeSelect = UIHelper.GetChild<UILabel>(m_ObjWgt, "btn_Select/lbl_Select");           
            m_TASelect = UIHelper.GetChild<TweenAlpha>(m_ObjWgt, "select");                        
            m_TSSelect = UIHelper.GetChild<TweenScale>(m_ObjWgt, "select");           
            m_ObjMask = UIHelper.GetChild(m_ObjWgt, "Sprite");
            UIEventListener.Get(m_ObjMask).onClick = OnClickSelect;

            for (int i = 0; i < 3; i++)
            {
                m_TimeSelect[i] = UIHelper.GetChild<UIButton>(m_ObjWgt, "select/grid/" + i);             
                // EventDelegate picks the parameterless OnClickSelect overload, which reads
                // UIButton.current.
                EventDelegate.Add(m_TimeSelect[i].onClick, OnClickSelect);               
                m_LblTime[i] = UIHelper.GetChild<UILabel>(m_TimeSelect[i].gameObject, "Label");                            
            }
        }

        /// <summary>
        /// 点击选择时间
        /// </summary>
        private void OnClickSelect(GameObject obj)
        {
            // Same open and close toggle as the mode dropdown.
            if (!m_IsShow)
            {
                m_TASelect.PlayForward();
                m_TSSelect.PlayForward();
                m_IsShow = true;
                m_ObjMask.SetActive(true);
            }
            else
            {
                m_TASelect.PlayReverse();
                m_TSSelect.PlayReverse();                                 
                m_IsShow = false;
                m_ObjMask.SetActive(false);
            }
        }
        
        /// <summary>
        ///  隐藏时间设置
        /// </summary>
        private void HideTimeSelect()
        {
            // Reverses only if the dropdown is open.
            if (m_IsShow)
            {
                m_TASelect.PlayReverse();
                m_TSSelect.PlayReverse();                                 
                m_IsShow = false;
                m_ObjMask.SetActive(false);
            }
        }

        /// <summary>
        /// 选中某一游戏时间
        /// </summary>
        private void OnClickSelect()
        {
            // The button's name is its index; pressing the button named "2" selects m_LblTime[2].
            int index = int.Parse(UIButton.current.name);
            ChangeTime(index);
        }

        public void ChangeTime(int name)
        {
            // The picked label's text must parse as an integer, or int.Parse throws. That number
            // becomes the static game time sent on confirm.
            m_LblTimeSelect.text = m_LblTime[name].text;
            CreatRoom.m_GameTime = int.Parse(m_LblTimeSelect.text);
            HideTimeSelect();
        }        
    }

    /// <summary>
    /// 密码设置
    /// </summary>
    private class SelectPwd 
    {
        private GameObject m_ObjWgt;                                 
        private GameObject m_ObjMask;               
        private TweenAlpha m_TASelect;                
        private TweenScale m_TSSelect;                         
        /// <summary>
        /// True while the password dropdown is open.
        /// </summary>
        bool m_IsShow;                    
        /// <summary>
        /// Label on the dropdown button showing the chosen password option.
        /// </summary>
        private UILabel m_LblTimeSelect;                                   
        /// <summary>
        /// Two options: index 0 is off and 1 is on, matching ChangePwd's argument.
        /// </summary>
        private UILabel[] m_LblTime = new UILabel[2];      
        private UIButton[] m_TimeSelect = new UIButton[2];
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="obj"></param>
        public SelectPwd(GameObject obj,CreatRoom parent)
        {
            this.m_ObjWgt = obj;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            GameObject objSelect = UIHelper.GetChild(m_ObjWgt, "btn_Select");                           
            UIEventListener.Get(objSelect).onClick = OnClickSelect;                                  
            m_LblTimeSelect = UIHelper.GetChild<UILabel>(m_ObjWgt, "btn_Select/lbl_Select");                                       
            m_TASelect = UIHelper.GetChild<TweenAlpha>(m_ObjWgt, "select");                                    
            m_TSSelect = UIHelper.GetChild<TweenScale>(m_ObjWgt, "select");    
            m_ObjMask = UIHelper.GetChild(m_ObjWgt, "Sprite");
            UIEventListener.Get(m_ObjMask).onClick = OnClickSelect;
            // Children "select/grid/0" and "select/grid/1" are wired to the parameterless handler.
            for (int i = 0; i < 2; i++)
            {
                m_TimeSelect[i] = UIHelper.GetChild<UIButton>(m_ObjWgt, "select/grid/" + i);             
                EventDelegate.Add(m_TimeSelect[i].onClick, OnClickSelect);               
                m_LblTime[i] = UIHelper.GetChild<UILabel>(m_TimeSelect[i].gameObject, "Label");                            
            }
        }

        /// <summary>
        /// 点击选择密码
        /// </summary>
        private void OnClickSelect(GameObject obj)
        {
            // Same open and close toggle as the other dropdowns.
            if (!m_IsShow)
            {
                m_TASelect.PlayForward();
                m_TSSelect.PlayForward();
                m_IsShow = true;
                m_ObjMask.SetActive(true);
            }
            else
            {
                m_TASelect.PlayReverse();
                m_TSSelect.PlayReverse();                
                m_IsShow = false;
                m_ObjMask.SetActive(false);
            }
        }

        /// <summary>
        /// 选中密码开关
        /// </summary>
        private void OnClickSelect()
        {
            // The button's name is the option index, 0 or 1.
            int index = int.Parse(UIButton.current.name);
            ChangePwd(index);
            
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="select">0关闭 1开启</param>
        public void ChangePwd(int select)
        {
            // select must be 0 or 1, or the array index throws. The dropdown is always closed
            // afterwards, whatever its state.
            m_LblTimeSelect.text = m_LblTime[select].text;    
            HidePwdSelect();
            // Rather than toggling the input itself, it broadcasts OpenPwd or ClosePwd; CreatRoom
            // reacts only while subscribed.
            if (select == 1)
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.OpenPwd);
            }else
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ClosePwd);
            }
        }
        
        /// <summary>
        /// 隐藏
        /// </summary>
        private void HidePwdSelect()
        {
            // Reverses both tweens and hides the mask, even if the dropdown was already closed.
            m_TASelect.PlayReverse();
            m_TSSelect.PlayReverse();            
            m_IsShow = false;
            m_ObjMask.SetActive(false);
        }        
    }
   
    /// <summary>
    /// 房间内玩家
    /// </summary>
    public class GameRoomPlayer:IGroup
    {
        /// <summary>
        /// Row root, set in Init. CreatRoom uses it as the m_ObjDic key and its name encodes the
        /// row kind and uid.
        /// </summary>
        public GameObject m_ObjPlayer;
        private UILabel m_LblName;                                             
        private UILabel m_LblLv;
        private UILabel m_LblArea;          
        private UITexture m_PlayerIcon;                                      
        /// <summary>
        /// Uid of the player last shown in this row; OnShowInfo sends it.
        /// </summary>
        private string m_Cid;                                      
        private GameObject m_ObjPlayerSet;
        private GameObject m_ObjPlayerOperation;                                 
        private UISprite m_SprSex;                                          
        private GameObject m_ObjCaptain;  
        private GameObject m_ObjSelected;
        private GameObject m_ObjIconBack;
        private GameObject m_ObjIconNoBody;
        protected override void Init()
        {
            // The row's Sprite child opens the owner's operation menu; the kick and transfer
            // buttons and the menu mask live under "operation".
            m_ObjPlayer = m_UIGameObj;
            m_SprSex = GetChild<UISprite>("sex");
            m_ObjCaptain = GetChild("captain");
            m_ObjPlayerSet = GetChild("Sprite");
            UIEventListener.Get(m_ObjPlayerSet).onClick = PlayerSet;                 
            m_ObjPlayerOperation = GetChild("operation");
            GameObject objOperationPlayer = GetChild("operation/play");
            UIEventListener.Get(objOperationPlayer).onClick = OperationPlayer;            
            GameObject objTransferRoom = GetChild("operation/transfer");
            UIEventListener.Get(objTransferRoom).onClick = TransferRoom;            
            GameObject objOperationMask = GetChild("operation/Sprite");
            UIEventListener.Get(objOperationMask).onClick = OnClickMask;                     
            m_LblName = GetChild<UILabel>("name");           
            m_LblLv = GetChild<UILabel>("lv");           
            m_LblArea = GetChild<UILabel>("area");
            m_PlayerIcon = GetChild<UITexture>("icon/player");
            GameObject obj = GetChild("icon");
            UIEventListener.Get(obj).onClick = OnShowInfo;
            m_ObjSelected = GetChild("selected");
            m_ObjIconBack = GetChild("icon");
            m_ObjIconNoBody = GetChild("iconNoBody");
        }

        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="player"></param>
        /// <param name="parent">玩家父级</param>
        public void UpdatePlayer(netData.BattleInviteChar player,Transform parent,int i)
        {
            // Shows the row and resets the click area and area label before filling it.
            Show();
            m_ObjPlayerSet.SetActive(true);
            m_LblArea.gameObject.SetActive(true);
            // A null player makes an empty seat: fields cleared, the no-body icon shown, the row
            // named "c" followed by the index, and the click area disabled so PlayerSet cannot
            // fire.
            if (player == null)
            {             
                m_LblName.text = string.Empty;                               
                m_ObjCaptain.SetActive(false);
                m_SprSex.spriteName = null;
                if (parent != null)
                {
                    m_UIGameObj.transform.parent = parent;
                }
                m_LblLv.text = string.Empty;
                m_LblArea.gameObject.SetActive(false);
                m_ObjIconBack.SetActive(false);
                m_ObjIconNoBody.SetActive(true);
                m_UIGameObj.name = string.Format("c{0}", i);
                m_ObjPlayerSet.SetActive(false);
                return;
            }
            m_ObjIconBack.SetActive(true);
            m_ObjIconNoBody.SetActive(false);
            // Owner rows are named "a" and other rows "b", each followed by the uid, so
            // Substring(1) elsewhere gets the uid back. The name label shifts right when the
            // captain icon is shown.
            if (player.uid == m_RoomOwenId)
            {
                m_UIGameObj.name = string.Format("a{0}", player.uid);
                m_ObjCaptain.SetActive(true);
                m_LblName.gameObject.transform.localPosition = new Vector3(-14, 17, 0);
            }
            else
            {
                m_UIGameObj.name = string.Format("b{0}", player.uid);
                m_ObjCaptain.SetActive(false);
                m_LblName.gameObject.transform.localPosition = new Vector3(-45, 17, 0);
            }        
            // Sex value 1 picks one icon; every other value picks the other.
            if (player.sex == 1)
            {
                m_SprSex.spriteName = "icon_nanxing";
            }
            else
            {
                m_SprSex.spriteName = "icon_nvxing";
            }
            m_SprSex.MakePixelPerfect();
            if (parent != null)
            {
                m_UIGameObj.transform.parent = parent;
            }          
            // The click area is renamed to the player's name, which PlayerSet stores as the
            // transfer name.
            m_ObjPlayerSet.gameObject.name = player.name;
            m_LblName.text = player.name;
            m_LblLv.text = UIHelper.GetLanguageText("Grade",new object[]{player.lv});
            m_Cid = player.uid;
            // Region 0 shows the "UnknownArea" text; any other value is looked up as a province.
            if (player.region != 0)
            {
                m_LblArea.text = DataManager.Instance.ProvincialContainer.GetProvinceById(player.region);        
            }
            else
            {
                m_LblArea.text = UIHelper.GetLanguageText("UnknownArea", new object[0]);   
            }
            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, player.iconUrl);
        }

        /// <summary>
        /// 操作房间
        /// </summary>
        /// <param name="obj"></param>
        private void OperationPlayer(GameObject obj)
        {
            // The button sits under "operation" under the row, so two parents up is the row. Its
            // name minus the prefix is the target uid, sent with the static room id.
            m_ObjSelected.SetActive(false);
            m_ObjPlayerOperation.SetActive(false);
            string name = obj.gameObject.transform.parent.transform.parent.name.Substring(1);
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqOperation(CreatRoom.m_RoomId,name);
        }

        public void ReductionSelect()
        {
            // Called for every seat after a redraw, so no selection highlight stays on.
            m_ObjSelected.SetActive(false);
        }
        /// <summary>
        /// 转让房间
        /// </summary>
        /// <param name="obj"></param>
        private void TransferRoom(GameObject obj)
        {
            // Recovers the uid from the row name two levels up. The dialog shows the name stored
            // by PlayerSet when this row was clicked.
            CreatRoom.TransferUid = obj.transform.parent.transform.parent.name.Substring(1);
            PopUIManager.Instance.ShowDialog("TransferRoom",SureTransfer,null,CreatRoom.TransferName);
        }

        /// <summary>
        /// 确认转让
        /// </summary>
        /// <param name="args"></param>
        private void SureTransfer(params object[] args)
        {
            // Closes this row's menu and sends the uid stored when the transfer button was
            // pressed.
            m_ObjSelected.SetActive(false);
            m_ObjPlayerOperation.SetActive(false);
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTransferRoom(CreatRoom.TransferUid);
        }
        
        /// <summary>
        /// 玩家
        /// </summary>
        /// <param name="obj"></param>
        private void PlayerSet(GameObject obj)
        {        
            // obj is the row's Sprite child, so its name is the player's name and its parent's
            // name gives the uid.
            CreatRoom.TransferName = obj.name;
            string name = obj.gameObject.transform.parent.name.Substring(1);
            // The menu opens only for the owner, only on a row that has been renamed by
            // UpdatePlayer, and never on the owner's own row.
            if (GamePlayer.Instance.Uid == CreatRoom.m_RoomOwenId && 
                obj.transform.parent.name != "player(Clone)" && 
                name != CreatRoom.m_RoomOwenId)
            {
                m_ObjPlayerOperation.SetActive(true);
                m_ObjSelected.SetActive(true);
            }
        }

        /// <summary>
        /// 更新邀请玩家
        /// </summary>
        /// <param name="player"></param>
        /// <param name="transform">玩家父级</param>
        public void UpdateOtherPlayer(netData.BattleInviteChar player, Transform transform)
        {
            // A null player hides the row. Otherwise the row is named with the bare uid, without a
            // prefix, and moved under the given transform.
            if (player == null)
            {
                Hide();
                return;
            }
            Show();
            m_UIGameObj.name = player.uid;
            m_LblName.text = player.name;
            m_LblLv.text = string.Format("Lv.{0}",player.lv);
            m_Cid = player.uid;
            m_UIGameObj.transform.parent = transform;
            if (player.region != 0)
            {
                m_LblArea.text = DataManager.Instance.ProvincialContainer.GetProvinceById(player.region);                
            }
            else
            {
                m_LblArea.text = UIHelper.GetLanguageText("UnknownArea",new object[0]);   
            }
            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, player.iconUrl);
        }

        private void OnClickMask(GameObject obj)
        {
            // Closes the operation menu without changing the selection highlight.
            m_ObjPlayerOperation.SetActive(false); 
        }

        /// <summary>
        /// 查看玩家信息
        /// </summary>
        /// <param name="obj"></param>
        private void OnShowInfo(GameObject obj)
        {
            // Asks for user details only outside the invite grid and only when m_Cid differs from
            // the local player's Cid.
            if(obj.name != "player(Clone)" && 
                obj.transform.parent.name != "UIGridInvite" && 
                m_Cid != GamePlayer.Instance.Cid)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
            }
        }
    }
    #endregion
}
