///用来接收逻辑层广播过来的消息框，统一控制消息框显示；
public class DialogPopView : IView
{
    private UILabel m_LabContent;
    private UILabel m_LabSureText;
    private UILabel m_LabCancelText;

    /// <summary>
    /// Both callbacks and their argument arrays are overwritten on every PopDialog event, so only
    /// the most recent dialog's handlers run when a button is pressed.
    /// </summary>
    private CommonObjectDelegate m_SureCallBack;
    private object[] m_SureHandleArgs;

    private CommonObjectDelegate m_CancelCallBack;
    private object[] m_CancelHandleArgs;

    protected override void Init()
    {
        // Button clicks are wired once here, and later dialogs reuse the same handlers and just
        // swap the stored callbacks.
        m_Layer = UILayer.Top;
        m_StackMode = StackMode.Overlay;
        m_LabContent = GetChild<UILabel>("LabContent");
        m_LabSureText = GetChild<UILabel>("BtnSure/Label");
        m_LabCancelText = GetChild<UILabel>("BtnCancel/Label");

        var btn = GetChild<UIButton>("BtnSure");
        EventDelegate.Add(btn.onClick, OnBtnSureHandler);

        btn = GetChild<UIButton>("BtnCancel");
        EventDelegate.Add(btn.onClick, OnBtnCancelHandler);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.PopDialog)
        {
            var objlst = package.EventObject;
            // The payload needs seven slots: content, sure text, cancel text, sure callback, sure
            // args, cancel callback and cancel args; a null or shorter array logs an error and
            // hides the view.
            if (objlst == null || objlst.Length < 7)
            {
                Debuger.LogError("DialogPopView params error...");
                Hide();
                return;
            }
            // Slots 0 to 2 are read with ToString, so they must be non-null.
            m_LabContent.text = objlst[0].ToString();

            string sureText = objlst[1].ToString();
            // An empty button text leaves the label unchanged, so it keeps whatever text it showed
            // before, including text from an earlier dialog.
            if (!string.IsNullOrEmpty(sureText))
            {
                m_LabSureText.text = sureText;
            }

            string cancelText = objlst[2].ToString();
            if (!string.IsNullOrEmpty(cancelText))
            {
                m_LabCancelText.text = cancelText;
            }

            
            // A value that is not a CommonObjectDelegate becomes null through as, and the button
            // then only closes the dialog; a non-array args slot likewise becomes null.
            m_SureCallBack = objlst[3] == null ? null : objlst[3] as CommonObjectDelegate;
            m_SureHandleArgs = objlst[4] as object[];

            m_CancelCallBack = objlst[5] == null ? null : objlst[5] as CommonObjectDelegate;
            m_CancelHandleArgs = objlst[6] as object[];
        }
    }

    private void OnBtnSureHandler()
    {
        // The view hides before the callback runs, and the callback receives the stored args
        // array, which may be null.
        Hide();
        if (m_SureCallBack != null)
        {
            m_SureCallBack(m_SureHandleArgs);
        }
    }

    private void OnBtnCancelHandler()
    {
        Hide();
        if (m_CancelCallBack != null)
        {
            m_CancelCallBack(m_CancelHandleArgs);
        }
    }

    public override EscapeState OnEscape()
    {
        // Escape behaves exactly like pressing Cancel, so the cancel callback still runs, and the
        // view reports Hide.
        OnBtnCancelHandler();
        return EscapeState.Hide;
    }
}
