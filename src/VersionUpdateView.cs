/*
 * Drives the version-update dialog: Init keeps the label texts as format templates and wires the
 * buttons, and each OnShow fills in the local and new version numbers and loads a changelog. The
 * changelog comes from CommonDefine.VersionLogUrl through HttpServer when that URL is set;
 * otherwise the stored tip text is shown. Download opens the download URL and quits, while Skip,
 * wired only when updates are not forced, hides the view and prepares the game logic.
 */
using UnityEngine;

public class VersionUpdateView : IView
{
    private UILabel m_LabelContent;
    private UIScrollView m_ScrollView;
    private UILabel m_LabelCurVersion;
    private UILabel m_LabelNewVersion;

    private string m_CurVersionDesc = null;
    private string m_NewVersionDesc = null;
    private string m_UpdateTipsDesc = null;

    public VersionUpdateView(): base()
    {

    }

    protected override void Init()
    {               
        this.m_Layer = UILayer.Mode;
        this.m_StackMode = StackMode.Overlay;

        this.m_ScrollView = this.GetChild<UIScrollView>("Scroll View");
        this.m_LabelContent = this.GetChild<UILabel>("Scroll View/LabelContent");

        // The authored label text is kept as a format string, because ShowVersionLog later
        // overwrites the label and formats this template with the new version as its fallback.
        this.m_UpdateTipsDesc = this.m_LabelContent.text;

        UIEventListener.Get(this.m_LabelContent.gameObject).onClick = this.OnClickLabelLink;

        this.m_LabelCurVersion = this.GetChild<UILabel>("LabelCurVersion");
        this.m_LabelNewVersion = this.GetChild<UILabel>("LabelNewVersion");

        // Keeping these templates lets every OnShow substitute the versions into {0} afresh
        // instead of formatting already-filled text.
        this.m_CurVersionDesc = this.m_LabelCurVersion.text;
        this.m_NewVersionDesc = this.m_LabelNewVersion.text;

        UIButton btnOK = this.GetChild<UIButton>("Grid/BtnDownload");
        EventDelegate.Add(btnOK.onClick, OnDownloadHandler);

        if (!CommonDefine.ForceUpdate)
        {
            UIButton btnCancel = this.GetChild<UIButton>("Grid/BtnSkip");
            EventDelegate.Add(btnCancel.onClick, this.OnSkipUpdateHandler);

            // The skip button is switched on here, so the grid is repositioned to lay out both
            // buttons.
            btnCancel.gameObject.SetActive(true);

            UIGrid grid = this.GetChild<UIGrid>("Grid");
            grid.Reposition();
        }
    }

    protected override void OnShow()
    {
        this.m_ScrollView.ResetPosition();

        this.m_LabelCurVersion.text = string.Format(m_CurVersionDesc, CommonDefine.LocalVersion);
        this.m_LabelNewVersion.text = string.Format(m_NewVersionDesc, CommonDefine.NewVersion);

        if (string.IsNullOrEmpty(CommonDefine.VersionLogUrl))
        {
            ShowVersionLog();
        }
        else
        {
            HttpServer.Instance.LoadHttpConfig(CommonDefine.VersionLogUrl, ShowVersionLog);
        }       
    }

    void ShowVersionLog(params object[] args)
    {
        // A call with no arguments, or an empty response, falls back to the formatted tip text.
        if (args == null || args.Length == 0 || string.IsNullOrEmpty(args[0].ToString()))
        {            
            this.m_LabelContent.text = string.Format(m_UpdateTipsDesc, CommonDefine.NewVersion);
        }
        else
        {
            this.m_LabelContent.text = args[0].ToString();
        }     
    }

    void OnDownloadHandler()
    {
        if (!string.IsNullOrEmpty(CommonDefine.DownloadUrl))
        {
            Application.OpenURL(CommonDefine.DownloadUrl);
            this.QuitApplication();
        }
        else
        {
            Debug.LogError("Download url is null...");
        }
    }

    void OnSkipUpdateHandler()
    {
        this.Hide();

        GameMain.Instance.GetGameState<GameStart>().PrepareGameLogic();
    }

    void QuitApplication()
    {
        Application.Quit();
    }

    void OnClickLabelLink(GameObject go)
    {
        if (this.m_LabelContent != null)
        {
            // Looks for a URL embedded in the label text at the last click position; a click that
            // misses a link does nothing.
            string url = this.m_LabelContent.GetUrlAtPosition(UICamera.lastWorldPosition);
            if (!string.IsNullOrEmpty(url))
            {
                Application.OpenURL(url);
            }               
        }        
    }

    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }

}
