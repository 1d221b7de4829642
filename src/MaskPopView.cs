/*
 * Shows a top-layer overlay whose label text comes from the first object of a PopMask logic event.
 * The close button and the escape key both hide it.
 */
using UnityEngine;
public class MaskPopView : IView
{
    private UILabel m_LabContent;

    public MaskPopView()
    {

    }
    protected override void Init()
    {
        m_Layer = UILayer.Top;
        m_StackMode = StackMode.Overlay;
        m_LabContent = this.GetChild<UILabel>("LabContent");
        UIButton btnClose = this.GetChild<UIButton>("BtnClose");
        EventDelegate.Add(btnClose.onClick, Hide);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.PopMask)
        {
            // ToString is called on the object, so any type can be passed as the message.
            m_LabContent.text = package.EventObject[0].ToString();
        }
    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

}
