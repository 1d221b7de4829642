/*
 * Shows a modal confirmation overlay. A PopMode event supplies the text, an optional callback and
 * that callback's arguments. Pressing the sure button hides the view and then runs the callback
 * with those arguments.
 */
using UnityEngine;
public class ModePopView : IView
{
    private UILabel m_LabContent;
    private CommonObjectDelegate m_SureCallBack;
    private object[] m_SureHandleArgs;

    public ModePopView()
    {

    }
    protected override void Init()
    {
        m_Layer = UILayer.Mode;
        m_StackMode = StackMode.Overlay;
        m_LabContent = this.GetChild<UILabel>("LabContent");
        UIButton btnSure = this.GetChild<UIButton>("BtnSure");
        EventDelegate.Add(btnSure.onClick, OnBtnSureHandler);
    }

    private void OnBtnSureHandler()
    {
        Hide();
        if (m_SureCallBack != null)
        {
            m_SureCallBack(m_SureHandleArgs);
        }
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.PopMode)
        {
            object[] args = package.EventObject;
            // Slots 0 to 2 must hold the text, the callback and the argument array; with fewer,
            // the view hides at once.
            if (args == null || args.Length < 3)
            {
                Debuger.LogError("ModePopView params error...");
                Hide();
                return;
            }
            m_LabContent.text = package.EventObject[0].ToString();
            m_SureCallBack = args[1] == null ? null : args[1] as CommonObjectDelegate;
            m_SureHandleArgs = args[2] as object[];
        }
    }

    public override EscapeState OnEscape()
    {
        // Escape never closes this view; only the sure button does.
        return EscapeState.Wait;
    }
}
