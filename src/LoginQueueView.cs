/*
 * Shows the player's login queue position and, after each queue notice, schedules a retry of
 * entering the login server five seconds later; hiding the view cancels that retry.
 */
using UnityEngine;

public class LoginQueueView : IView
{
    private UILabel m_LabContent;

    protected override void Init()
    {
        m_IsAudio = false;
        m_Layer = UILayer.Layer1;
        m_StackMode = StackMode.Overlay;
        m_LabContent = GetChild<UILabel>("LabContent");
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        // Events without arguments are dropped before the type check, since EventObject[0] is read
        // below.
        if (package.EventObject == null || package.EventObject.Length == 0)
        {
            return;
        }
        if (package.EventType == LogicEventType.OnLoginQueue)//排队通知
        {
            // The position must arrive as a boxed int and fills the "LoginQueue" language text.
            int queue = (int)package.EventObject[0];
            m_LabContent.text = UIHelper.GetLanguageText("LoginQueue", queue);
            //5秒后自动重试
            TimerManager.Instance.AddTimer("OnAutoLogin", 5, OnAutoLogin);
            
        }
    }

    private void OnAutoLogin()
    {
        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqEnterLoginServer();
    }

    protected override void OnHide()
    {
        // Uses the same timer name as AddTimer, so this cancels a pending auto retry.
        TimerManager.Instance.Destroy("OnAutoLogin");
    }

    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }
}
