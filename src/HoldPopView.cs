
///用来接收逻辑层广播过来的等待框的消息，方便统一控制等待框层
//等待框的状态只有外部自行控制关闭，其他任何操作都不受影响；所以返回给面板管理器的是Wait
public class HoldPopView : IView
{
    private UILabel m_LabContent;
    protected override void Init()
    {
        // Loading layer, no audio, overlay stacking.
        m_Layer = UILayer.Loading;
        m_IsAudio = false;
        m_StackMode = StackMode.Overlay;
        m_LabContent = GetChild<UILabel>("LabContent");
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.PopHold)
        {
            // Only the label text changes here, and slot 0 must be non-null because ToString is
            // called on it.
            m_LabContent.text = package.EventObject[0].ToString();
        }
    }

    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }
}
