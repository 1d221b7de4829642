/*
 * Runs a carousel of five game modes whose items are named "1" to "5". A tap does not act
 * directly: it dispatches SelectGameMode with the item's name, and this view's own listener turns
 * that name into an action. Because the listener is added in OnShow and removed in OnHide, taps
 * are handled only while the view is shown.
 */
using UnityEngine;

/// <summary>
/// Carousel of game modes. A tapped item sends a SelectGameMode event carrying its mode's id as a
/// string.
/// </summary>
public class SelectModeView:IView
{
    EnhanceScrollView m_EnSVMode;
    protected override void Init()
    {
        m_Layer = UILayer.Layer1;
        m_StackMode = StackMode.OverMain;
        WidgetInit();
    }

    void WidgetInit()
    {
        m_EnSVMode = this.GetChild<EnhanceScrollView>("Wgt_SelectMode/Mode");
        GameObject lef = GetChild("Wgt_SelectMode/Top/Btn_left");
        UIEventListener.Get(lef).onClick += OnClickLeft;
        GameObject rig = GetChild("Wgt_SelectMode/Top/Btn_right");
        UIEventListener.Get(rig).onClick += OnClickRight;
        GameObject mask = GetChild("Wgt_SelectMode/Mask");
        UIEventListener.Get(mask).onClick += OnClickClose;
        // The carousel's items are named by their mode's id; a tap on one selects that mode.
        for (int i = 1; i <= 5; i++)
        {
            UIEventListener.Get(GetChild("Wgt_SelectMode/Mode/" + i)).onClick += OnClickMode;
        }

    }

    protected override void OnShow()
    {
        AddLogicEventListener(LogicEventType.SelectGameMode);
    }
    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.SelectGameMode);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.SelectGameMode)
        {
            // The payload is the tapped GameObject's name, so the cast relies on OnClickMode
            // sending a string.
            string Name = (string)package.EventObject[0];
            SureSelectMode(Name);
        }
    }


    /// <summary>
    /// Ids are compared as strings: "1" enters the battle state, "2" opens SportsView, "3" shows a
    /// wait mask, "4" requests rank info and "5" requests a team room; any other name does nothing.
    /// </summary>
    void SureSelectMode(string name)
    {
        if (name == "2")
        {
            GUIManager.Instance.ShowView<SportsView>();
        }
        else if ( name == "1")
        {
            GameMain.Instance.EnterGameState<GameBattleLoc>();
        }
        else if (name == "3")
        {
            PopUIManager.Instance.ShowMask("PleaseWait");
        }
        else if (name == "4")
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankInfo();
        }else if(name == "5")
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqTeamRoomCreate();
        }
    }

    void OnClickMode(GameObject obj)
    {
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.SelectGameMode, obj.name);
    }

    void OnClickLeft(GameObject obj)
    {
        AudioManager.Instance.Play2DSound("page");
        m_EnSVMode.OnBtnLeftClick();
    }

    void OnClickRight(GameObject obj)
    {
        AudioManager.Instance.Play2DSound("page");
        m_EnSVMode.OnBtnRightClick();
    }

    public override EscapeState OnEscape()
    {
        // Hides itself before reporting Hide to the caller.
        Hide();
        return EscapeState.Hide;
    }

    void OnClickClose(GameObject obj)
    {
        Hide();
    }
}
