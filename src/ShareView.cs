/*
 * Share-reward panel that shows prompt texts, the daily and total share counts and the player's
 * share link. It also hands a set of per-platform ShareContent entries to ShareSocialView. Init
 * looks up the labels, wires the share, copy and close buttons, and calls ShowGUI, which fills the
 * fixed texts and then runs UpdateInfo. UpdateInfo rebuilds the entries and refreshes the counts
 * and link from the player. While the panel is shown, the ChangeShareData and GetShareUrl events
 * run UpdateInfo again.
 */
using UnityEngine;

using System.Collections.Generic;

public class ShareView : IView {

    private UILabel m_LblPrompt1;
    private UILabel m_LblPrompt2;
    private UILabel m_LblPrompt3;
    private UILabel m_LblDayNum;
    private UILabel m_LblAllNum;
    private UILabel m_LblLink;
    private UILabel m_LblLinkAddress;

    private GameObject m_BtnShare;

    /// <summary>
    /// Rebuilt by every UpdateInfo. OnClickShare sends a copy of this list, so later rebuilds do
    /// not change what ShareSocialView already holds.
    /// </summary>
    private List<ShareContent> m_Contents = new List<ShareContent>();

    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;
        m_Layer = UILayer.Layer1;

        m_LblPrompt1 = this.GetChild<UILabel>("Notice/prompt/Label");
        m_LblPrompt2 = this.GetChild<UILabel>("Notice/prompt/Sprite/Label1");
        m_LblPrompt3 = this.GetChild<UILabel>("Notice/prompt/Sprite2/Label2");
        m_LblDayNum = this.GetChild<UILabel>("Notice/prompt/Day/Sprite/DayNum");
        m_LblAllNum = this.GetChild<UILabel>("Notice/prompt/All/Sprite/AllNum");
        m_LblLink = this.GetChild<UILabel>("Notice/prompt/Link/Label");
        m_LblLinkAddress = this.GetChild<UILabel>("Notice/prompt/Link/Lbl_Link");

        m_BtnShare = GetChild("Notice/Btn_Share");
        UIEventListener.Get(m_BtnShare).onClick += this.OnClickShare;

        GameObject copy = GetChild("Notice/prompt/Link/Sprite");
        UIEventListener.Get(copy).onClick += this.OnClickCopy;

        GameObject close = GetChild("Notice/close");
        UIEventListener.Get(close).onClick += this.CloseView;

        ShowGUI();

    }

    private void InitShareContent()
    {
        // Clearing first stops repeated UpdateInfo calls from piling up entries. Without it,
        // ShareSocialView's first-match lookup would keep returning the oldest entry for each
        // platform.
        m_Contents.Clear();
        ShareContent momentsContent = new ShareContent();
        momentsContent.m_Platform = ESocialSharePlatform.Moments;
        momentsContent.m_ShareType = ESocialShareType.WebPage;
        momentsContent.title = UIHelper.GetLanguageText("ShareTap");
        momentsContent.content = UIHelper.GetLanguageText("ShareTxt");
        // Moments, Wechat, QQ and QZone all use the same localized title and text, with the long
        // share URL as the link.
        momentsContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(momentsContent);

        ShareContent wechatContent = new ShareContent();
        wechatContent.m_Platform = ESocialSharePlatform.Wechat;
        wechatContent.m_ShareType = ESocialShareType.WebPage;
        wechatContent.title = UIHelper.GetLanguageText("ShareTap");
        wechatContent.content = UIHelper.GetLanguageText("ShareTxt");
        wechatContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(wechatContent);

        ShareContent QQContent = new ShareContent();
        QQContent.m_Platform = ESocialSharePlatform.QQ;
        QQContent.m_ShareType = ESocialShareType.WebPage;
        QQContent.title = UIHelper.GetLanguageText("ShareTap");
        QQContent.content = UIHelper.GetLanguageText("ShareTxt");
        QQContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(QQContent);

        ShareContent QZoneContent = new ShareContent();
        QZoneContent.m_Platform = ESocialSharePlatform.QZone;
        QZoneContent.m_ShareType = ESocialShareType.WebPage;
        QZoneContent.title = UIHelper.GetLanguageText("ShareTap");
        QZoneContent.content = UIHelper.GetLanguageText("ShareTxt");
        QZoneContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(QZoneContent);

        ShareContent weiboContent = new ShareContent();
        weiboContent.m_Platform = ESocialSharePlatform.Weibo;
        weiboContent.m_ShareType = ESocialShareType.WebPage;
        // The Weibo entry gets no title or link field. Instead, the short share URL is placed
        // inside the localized WeiboShare text, because the Weibo share sends only content.
        weiboContent.content = UIHelper.GetLanguageText("WeiboShare",GamePlayer.Instance.ShareUrl);
        m_Contents.Add(weiboContent);
    }
    protected override void OnShow()
    {
        // Listeners exist only while the panel is shown. Showing does not refresh the labels by
        // itself; they change only through these events or through the ShowGUI call in Init.
        this.AddLogicEventListener(LogicEventType.ChangeShareData);
        this.AddLogicEventListener(LogicEventType.GetShareUrl);
       
    }

    protected override void OnHide()
    {
        this.RemoveLogicEventListener(LogicEventType.GetShareUrl);
        this.RemoveLogicEventListener(LogicEventType.ChangeShareData);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.ChangeShareData || package.EventType == LogicEventType.GetShareUrl)
        {
            UpdateInfo();
        }
    }
    public override EscapeState OnEscape()
    {
        this.Hide();
        return EscapeState.Hide;
    }

    private void ShowGUI()
    {
        m_LblPrompt1.text = UIHelper.GetLanguageText("SharePoint1");
        m_LblPrompt2.text = UIHelper.GetLanguageText("SharePoint2");
        m_LblPrompt3.text = UIHelper.GetLanguageText("SharePoint3");
        m_LblLink.text = UIHelper.GetLanguageText("MyLink");

        UpdateInfo();
    }

    private void UpdateInfo()
    {
        InitShareContent();
        m_LblDayNum.text = GamePlayer.Instance.ShareGet.ToString();
        m_LblAllNum.text = GamePlayer.Instance.AllShareGet.ToString();
        m_LblLinkAddress.text = GamePlayer.Instance.ShareUrl;
    }

    private void OnClickShare(GameObject obj)
    {
        // ToArray copies the list into a new array. SendLogicEventForce targets ShareSocialView,
        // which stores the array for its platform buttons.
        LogicEventDispatcher.Instance.SendLogicEventForce<ShareSocialView>(LogicEventType.ShareContent, m_Contents.ToArray());
    }

    private void OnClickCopy(GameObject obj)
    {
        // Copies the label's text, which UpdateInfo set from ShareUrl. An empty link copies
        // nothing and shows no success float.
        if (!string.IsNullOrEmpty(m_LblLinkAddress.text))
        {
            QTGameSdk.CopyText2Clipboard (m_LblLinkAddress.text);
            PopUIManager.Instance.ShowFloat("CopySuccess");
        }
    }

    private void CloseView(GameObject obj)
    {
        this.Hide();
    }
}
