/*
 * Shows a panel with two tabs: one holds the player's draw code, or a prompt to share while there
 * is none, and the other holds rule text. Init wires the tab toggles, the copy, share and demand
 * buttons and the background tap. OnShow subscribes to three logic events and fills the labels
 * through Updatedate, and OnHide unsubscribes the same three. While the code is empty, the share
 * list in m_Contents is built on show and rebuilt whenever share data or the share URL changes,
 * and the share button hands that list to ShareSocialView. Once a code exists, the copy button
 * puts it on the clipboard.
 */
using UnityEngine;
using System.Collections.Generic;

public class DrawView : IView
{
    GameObject m_ObjDraw;
    UILabel m_LblRule;
    UILabel m_LblTime;
    UILabel m_LblDraw;
    UILabel m_LblTitle;
    UILabel m_Labe;
    GameObject m_ObjDrawRule;
    UILabel m_Lbl;
    UILabel m_Lbl1;
    UIButton m_BtnCopy;
    UIButton m_BtnShare;
    /// <summary>
    /// Per-platform share payloads. InitShareContent rebuilds the list in place, and
    /// OnBtnShareClick sends a snapshot array of it.
    /// </summary>
    List<ShareContent> m_Contents = new List<ShareContent>();
    bool m_IsFirst;
    
    protected override void Init()
    {
        m_Layer = UILayer.Layer1;
        m_StackMode = StackMode.Overlay;

        UISprite bg = GetChild<UISprite>("Bg");
        UIEventListener.Get(bg.gameObject).onClick = OnBgClick;
        UIToggle tog1 = GetChild<UIToggle>("Tog_Draw");
        // Both toggles go to one handler, which tells them apart by GameObject name, so a renamed
        // "Tog_Draw" in the prefab changes which page it opens.
        EventDelegate.Add(tog1.onChange, OnTogClick);
        UIToggle tog2 = GetChild<UIToggle>("Tog_DrawRule");
        EventDelegate.Add(tog2.onChange, OnTogClick);
        m_ObjDraw = GetChild("Draw");
        m_LblRule = GetChild<UILabel>("Draw/Lbl_Rule");
        m_LblTime = GetChild<UILabel>("Draw/Lbl_Time");
        m_LblDraw = GetChild<UILabel>("Draw/Lbl_Draw");
        m_LblTitle = GetChild<UILabel>("Draw/Lbl_Title");
        m_Labe = GetChild<UILabel>("Draw/Label");
        m_BtnCopy = GetChild<UIButton>("Draw/Btn_Copy");
        EventDelegate.Add(m_BtnCopy.onClick, OnBtnCopyClick);
        m_BtnShare = GetChild<UIButton>("Draw/Btn_Share");
        EventDelegate.Add(m_BtnShare.onClick, OnBtnShareClick);
        m_ObjDrawRule = GetChild("DrawRule");
        m_Lbl = GetChild<UILabel>("DrawRule/Label");
        m_Lbl1 = GetChild<UILabel>("DrawRule/Label1");
        UIButton btn = GetChild<UIButton>("DrawRule/Btn_Demand");
        EventDelegate.Add(btn.onClick, OnBtnDemandClick);
    }

    protected override void OnShow()
    {
        // Each event added here has a matching removal in OnHide; keep the two lists in step.
        AddLogicEventListener(LogicEventType.ChangeShareData);
        AddLogicEventListener(LogicEventType.GetShareUrl);
        AddLogicEventListener(LogicEventType.Draw);
        Updatedate();
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.GetShareUrl);
        RemoveLogicEventListener(LogicEventType.ChangeShareData);
        RemoveLogicEventListener(LogicEventType.Draw);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        // Share data or URL changes only rebuild the share payloads, so the share button carries
        // the current ShareLongUrl. A Draw event refreshes every label and switches between copy
        // and share.
        if (package.EventType == LogicEventType.ChangeShareData ||
            package.EventType == LogicEventType.GetShareUrl)
        {
            InitShareContent();
        }
        else if (package.EventType == LogicEventType.Draw)
        {
            Updatedate();
        }
    }

    private void Updatedate()
    {
        m_Labe.text = UIHelper.GetLanguageText("DrawExplain");
        m_LblTitle.text = UIHelper.GetLanguageText("DrawTitle");
        m_LblRule.text = UIHelper.GetLanguageText("Rule");
        m_LblTime.text = UIHelper.GetLanguageText("RuleTime");
        // A null or empty code means the player has none yet, so the view shows the share button
        // with the localized "Draw" prompt and builds fresh share content. Otherwise it shows the
        // code itself with the copy button.
        if (string.IsNullOrEmpty(GamePlayer.Instance.Draw))
        {
            m_BtnCopy.gameObject.SetActive(false);
            m_BtnShare.gameObject.SetActive(true);
            m_LblDraw.text = UIHelper.GetLanguageText("Draw");
            InitShareContent();
        }
        else
        {
            m_BtnCopy.gameObject.SetActive(true);
            m_BtnShare.gameObject.SetActive(false);
            m_LblDraw.text = GamePlayer.Instance.Draw;
        }
        m_Lbl.text = UIHelper.GetLanguageText("DrawRuleTop");
        m_Lbl1.text = UIHelper.GetLanguageText("DrawRuleDown");
    }

    private void OnTogClick()
    {
        // UIToggle fires onChange both for the toggle turning off and for the one turning on, so
        // only the newly checked toggle switches pages.
        if (!UIToggle.current.value)
            return;
        if(!m_IsFirst) AudioManager.Instance.Play2DSound("page");
        m_IsFirst = false;
        string name = UIToggle.current.name;
        if (name == "Tog_Draw")
        {
            m_ObjDraw.SetActive(true);
            m_ObjDrawRule.SetActive(false);
        }
        else
        {
            m_ObjDraw.SetActive(false);
            m_ObjDrawRule.SetActive(true);
        }
    }

    private void OnBtnCopyClick()
    {
        // The label holds the localized prompt while there is no code, so comparing against it
        // stops the prompt text from being copied.
        if (m_LblDraw.text != UIHelper.GetLanguageText("Draw"))
        {
            QTGameSdk.CopyText2Clipboard(m_LblDraw.text);
            PopUIManager.Instance.ShowFloat("CopySuccess");
        }
    }

    private void OnBtnShareClick()
    {
        // ToArray passes a separate array, and InitShareContent clears the list and creates new
        // ShareContent objects, so a later rebuild leaves the sent entries unchanged.
        LogicEventDispatcher.Instance.SendLogicEventForce<ShareSocialView>(LogicEventType.ShareContent, m_Contents.ToArray());
    }

    private void OnBtnDemandClick()
    {
        QTGameSdk.OpenPrizeUrl();
    }

    private void OnBgClick(GameObject obj)
    {
        Hide();
    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    private void InitShareContent()
    {
        // Clearing first keeps the list at exactly five entries however often the share events
        // fire.
        m_Contents.Clear();
        ShareContent content = new ShareContent();
        content.m_Platform = ESocialSharePlatform.Moments;
        content.m_ShareType = ESocialShareType.WebPage;
        content.title = UIHelper.GetLanguageText("ShareTap");
        content.content = UIHelper.GetLanguageText("ShareTxt");
        content.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(content);

        content = new ShareContent();
        content.m_Platform = ESocialSharePlatform.Wechat;
        content.m_ShareType = ESocialShareType.WebPage;
        content.title = UIHelper.GetLanguageText("ShareTap");
        content.content = UIHelper.GetLanguageText("ShareTxt");
        content.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(content);

        content = new ShareContent();
        content.m_Platform = ESocialSharePlatform.QQ;
        content.m_ShareType = ESocialShareType.WebPage;
        content.title = UIHelper.GetLanguageText("ShareTap");
        content.content = UIHelper.GetLanguageText("ShareTxt");
        content.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(content);

        content = new ShareContent();
        content.m_Platform = ESocialSharePlatform.QZone;
        content.m_ShareType = ESocialShareType.WebPage;
        content.title = UIHelper.GetLanguageText("ShareTap");
        content.content = UIHelper.GetLanguageText("ShareTxt");
        content.webUrl = GamePlayer.Instance.ShareLongUrl;
        m_Contents.Add(content);

        // Weibo gets only a text body: ShareUrl is formatted into the "WeiboShare" text, with no
        // title or webUrl. The four web-page entries above all use ShareLongUrl instead.
        content = new ShareContent();
        content.m_Platform = ESocialSharePlatform.Weibo;
        content.m_ShareType = ESocialShareType.WebPage;
        content.content = UIHelper.GetLanguageText("WeiboShare", GamePlayer.Instance.ShareUrl);
        m_Contents.Add(content);
    }
}
