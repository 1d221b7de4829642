/*
 * Main menu state. It plays the menu music, shows MainView and, at most once per state instance,
 * the notice view, and it listens for room and team invites while active. Each invite stores its
 * room id and opens a confirm dialog whose callback sends that stored id to the server. Room and
 * team ids are held apart, so one kind of invite does not replace the other.
 */
using UnityEngine;
using netData;

public class GameMenu : GameState
{
    private string m_RoomId;//邀请时接受到的房间id
    private string m_TeamRoomId;//战队房间号
    /// <summary>
    /// Set the first time the notice is shown and kept across re-entries; only a new instance from
    /// InitGameStates shows the notice again.
    /// </summary>
    private bool m_HasReadNotice = false;
    #region PreLoad

    protected override void PreLoad()
    {
        base.PreLoad();
        m_SceneName = "GameMenu";
    }
    #endregion

    #region Logic
    protected override void OnLogicStart(params object[] args)
    {
        AudioManager.Instance.PlayMusic("music_01");
        base.OnLogicStart(args);
        GUIManager.Instance.ShowView<MainView>();
        if (!m_HasReadNotice && CommonDefine.ShowNotice)
        {
            m_HasReadNotice = true;
            GUIManager.Instance.ShowView<NoticeView>();
        }
        // The listeners are added on every start and removed in Exit; without that pairing, each
        // return to the menu would stack another handler.
        LogicEventDispatcher.Instance.AddListener(LogicEventType.GetPlayerInvite, OnReceiveRoomInviteLogicEvent);
        LogicEventDispatcher.Instance.AddListener(LogicEventType.GetPlayerTeamInvite, OnReceiveTeamInviteLogicEvent);
    }

    public void OnReceiveRoomInviteLogicEvent(EventPackage package)
    {
        InviteInfo roomInfo = (InviteInfo)package.EventObject[0];
        // A later invite overwrites the stored id, so confirming an earlier dialog accepts the
        // latest room.
        m_RoomId = roomInfo.roomId;
        PopUIManager.Instance.ShowDialog(UIHelper.GetLanguageText("SureInvite", roomInfo.name), SureRoomResign);
    }

    public void OnReceiveTeamInviteLogicEvent(EventPackage package)
    {
        InviteInfo roomInfo = (InviteInfo)package.EventObject[0];
        m_TeamRoomId = roomInfo.roomId;
        PopUIManager.Instance.ShowDialog(UIHelper.GetLanguageText("SureInvite", roomInfo.name), SureTeamResign);
    }

    void SureRoomResign(params object[] args)
    {
        //确认接受邀请
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSureInvite(m_RoomId);
    }
    void SureTeamResign(params object[] args)
    {
        //确认接受组队邀请
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamRoomInviteAccept(m_TeamRoomId);
    }
    public override void Exit()
    {
        base.Exit();
        LogicEventDispatcher.Instance.RemoveListener(LogicEventType.GetPlayerInvite, OnReceiveRoomInviteLogicEvent);
        LogicEventDispatcher.Instance.RemoveListener(LogicEventType.GetPlayerTeamInvite, OnReceiveTeamInviteLogicEvent);
    }
    #endregion
}
