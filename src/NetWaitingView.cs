/// <summary>
/// A blocking overlay that records the unscaled time on show and polls until 1.5 seconds have
/// passed. It then activates Group and stops polling. OnHide deactivates Group, and Escape returns
/// Wait.
/// </summary>
public class NetWaitingView : IView
{
    private UnityEngine.GameObject m_Group;

    private float m_ShowTime;

    protected override void Init()
    {
        m_Layer = UILayer.Blocking;
        m_StackMode = StackMode.Overlay;
        m_IsAudio = false;

        m_Group = GetChild("Group");
    }

    protected override void OnShow()
    {
        m_ShowTime = UnityEngine.Time.unscaledTime;
        NeedUpdate = true;
    }
    public override void Update()
    {
        if (UnityEngine.Time.unscaledTime - m_ShowTime > 1.5f)
        {
            m_Group.SetActive(true);
            NeedUpdate = false;
        }
    }
    protected override void OnHide()
    {
        m_Group.SetActive(false);
    }
    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }
}
