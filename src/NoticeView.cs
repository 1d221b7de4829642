/*
 * Shows a popup of notices fetched from a configured URL. Each time it opens, it records the
 * current time and reads the last-seen time from player prefs. Notices whose update time is not
 * newer than the last-seen time are skipped. The Know button and escape both step to the next
 * unseen notice, and the view hides after the last one. Hiding saves the opening time as the new
 * last-seen time.
 */
using UnityEngine;



public class NoticeView : IView
{
    private UIButton m_BtnKnow;

    private UIScrollView m_Scroll;

    private UILabel m_LabelTitle;

    private UILabel m_LabelContent;
    /// <summary>
    /// 当前查看的是第几条公告
    /// </summary>
    private int m_Index;

    private NoticeDesc[] m_NoticeList;

    /// <summary>
    /// Captured when the view opens rather than when it closes, so notices stamped during viewing
    /// still count as new next time.
    /// </summary>
    private string m_UnixStamps;

    private string m_LastSeeUnixStamps;

    public NoticeView()
    {
    }

    protected override void Init()
    {
        m_Layer = UILayer.Layer1;

        m_StackMode = StackMode.OverMain;

        m_BtnKnow = this.GetChild<UIButton>("Notice/Btn_Know");
        EventDelegate.Add(m_BtnKnow.onClick, OnBtnKnowEvent);

        m_Scroll = this.GetChild<UIScrollView>("Notice/Scroll View");
        m_LabelTitle = this.GetChild<UILabel>("Notice/Lbl_Title");
        m_LabelContent = this.GetChild<UILabel>("Notice/Scroll View/LabelContent");
        UIEventListener.Get(m_LabelContent.gameObject).onClick = this.OnClickContentLabel;

    }

    protected override void OnShow()
    {
        m_Index = 0;
        m_UnixStamps = CommonHelper.GetUnixTimeStamp();
        m_LastSeeUnixStamps = PlayerPrefsManager.Instance.GetSeeNoticeTime();
        this.RequestNotice();
    }

    protected override void OnHide()
    {
        PlayerPrefsManager.Instance.SetSeeNoticeTime(m_UnixStamps);
    }

    public override EscapeState OnEscape()
    {
        this.ShowNextNotice();
        return EscapeState.Hide;
    }

    private void RequestNotice()
    {
        // With no URL no request is made, the list stays null, and the labels keep whatever text
        // they already had.
        if (string.IsNullOrEmpty(CommonDefine.NoticeUrl))
        {
            return;
        }
        HttpServer.Instance.LoadHttpConfig(CommonDefine.NoticeUrl, OnNoticeInfoResp);
    }

    private void OnNoticeInfoResp(object[] args)
    {
        if (args == null || args.Length == 0 || string.IsNullOrEmpty(args[0].ToString()))
        {
            Debuger.LogWarning("Request Notice failed...");
            return;
        }

        m_NoticeList = NoticeDesc.Parse(args[0].ToString());

        if (m_NoticeList == null || m_NoticeList.Length == 0)
        {
            return;
        }

        this.UpdateNoticeText();
    }

    private void UpdateNoticeText()
    {
        // Timestamps are compared as text, which matches numeric order only for stamps of equal
        // digit count. A notice with an empty update time is always shown.
        if(!string.IsNullOrEmpty(m_NoticeList[m_Index].m_UpdateTime) 
            && m_NoticeList[m_Index].m_UpdateTime.CompareTo(m_LastSeeUnixStamps) <= 0)
        {
            // This recurses with ShowNextNotice. For example, with 3 notices where the first 2 are
            // already seen, the index moves 0, 1, 2 and shows the third. If all are seen, the view
            // hides.
            this.ShowNextNotice();
            return;
        }

        // Scrolls back to the top before the new content replaces the old.
        m_Scroll.ResetPosition();
        m_LabelTitle.text = m_NoticeList[m_Index].m_Title;
        m_LabelContent.text = m_NoticeList[m_Index].m_Content;
    }

    private void ShowNextNotice()
    {
        if (m_NoticeList == null || m_NoticeList.Length <= m_Index + 1)
        {
            this.Hide();
        }
        else
        {
            m_Index++;
            this.UpdateNoticeText();
        }
    }

    private void OnBtnKnowEvent()
    {
        AudioManager.Instance.Play2DSound("click");
        this.ShowNextNotice();
    }

    private void OnClickContentLabel(GameObject go)
    {
        if (m_LabelContent != null)
        {
            // Reads the link under the last touch or click point, if there is one.
            string url = m_LabelContent.GetUrlAtPosition(UICamera.lastWorldPosition);
            if (!string.IsNullOrEmpty(url))
            {
                Application.OpenURL(url);
            }
        }
    }
}
