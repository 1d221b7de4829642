/*
 * Shares a prepared message to one of five social platforms. ShareContent carries one platform's
 * payload. The whole set arrives as a ShareContent array through the ShareContent logic event and
 * is kept until the next event replaces it. Each platform button looks up its entry and calls the
 * SDK share method that matches the entry's share type. It then requests the player's Draw value
 * if that value is still empty. If no array has arrived yet, or the array lacks that platform,
 * nothing is shared, but the Draw request still happens.
 */
using UnityEngine;

public class ShareContent
{
    public ESocialSharePlatform m_Platform;
    /// <summary>
    /// Defaults to a web-page share, which sends title, text and link. Pure-text shares to Wechat
    /// and Moments send only the title and text.
    /// </summary>
    public ESocialShareType m_ShareType = ESocialShareType.WebPage;
    public string title;
    public string content;
    public string webUrl;
    /// <summary>
    /// 图片目录
    /// </summary>
    public string imgPath;
    /// <summary>
    /// 图片下载路径
    /// </summary>
    public string imgUrl;
}
public class ShareContentObj {
    public string url;
}
public class ShareSocialView : IView {

    private UIButton m_BtnWechat;
    private UIButton m_BtnMoments;
    private UIButton m_BtnWeibo;
    private UIButton m_BtnQQ;
    private UIButton m_BtnQZone;
    private ShareContent[] m_Contents;
    private UIGrid m_Grid;
    public override EscapeState OnEscape()
    {
        this.Hide();
        return EscapeState.Hide;
    }
    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.ShareContent)
        {
            // The event object must be a ShareContent array. It replaces any earlier set as a
            // whole, and each entry's platform and text are logged.
            m_Contents = (ShareContent[])package.EventObject;
            Debuger.LogWarning("UniShare ==> ShareContent count : " + m_Contents.Length);
            for (int i = 0; i < m_Contents.Length; i++)
            {
                Debuger.Log(m_Contents[i].m_Platform + "         " + m_Contents[i].content);
            }
        }
    }
    protected override void OnShow()
    {
        base.OnShow();
        // The QQ and QZone buttons are forced active on every show, and the grid is repositioned
        // so that the visible buttons are laid out again.
        m_BtnQQ.gameObject.SetActive(true);
        m_BtnQZone.gameObject.SetActive(true);
        m_Grid.Reposition();
    }
    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;
        this.m_Layer = UILayer.Layer2;

        m_BtnWechat = this.GetChild<UIButton>("Grid/wechat");
        EventDelegate.Add(m_BtnWechat.onClick, this.OnClickWechat);
        m_BtnMoments = this.GetChild<UIButton>("Grid/moments");
        EventDelegate.Add(m_BtnMoments.onClick, this.OnClickMoments);
        m_BtnWeibo = this.GetChild<UIButton>("Grid/weibo");
        EventDelegate.Add(m_BtnWeibo.onClick, this.OnClickWeibo);
        m_BtnQQ = this.GetChild<UIButton>("Grid/qq");
        EventDelegate.Add(m_BtnQQ.onClick, this.OnClickQQ);
        m_BtnQZone = this.GetChild<UIButton>("Grid/qzone");
        EventDelegate.Add(m_BtnQZone.onClick, this.OnClickQZone);

        GameObject close = GetChild("close");
        // Assigning with = rather than += replaces any handler already on the close object's
        // listener.
        UIEventListener.Get(close).onClick = this.OnClose;

        m_Grid = this.GetChild<UIGrid>("Grid");
    }

    private void OnClickQQ()
    {
        ShareContent content = GetContent(ESocialSharePlatform.QQ);
        if (content != null)
        {
            // For QQ, only web-page content reaches an SDK call.
            if (content.m_ShareType == ESocialShareType.WebPage)
            {
                QTGameSdk.ShareWebPageToQQ(content.title,content.content,content.webUrl);
            }
            else if (content.m_ShareType == ESocialShareType.PureText)
            { }
        }

        //http提示
        if (string.IsNullOrEmpty(GamePlayer.Instance.Draw)) {
            // This runs whether or not a share was made. Once the player's Draw value is
            // non-empty, later clicks on any platform stop sending the request.
            NetLogicManager.Instance.
                GetNetLogic<PlayerNetLogic>().ReqGetDraw();
        }

    }

    private void OnClickQZone()
    {
        ShareContent content = GetContent(ESocialSharePlatform.QZone);
        if (content != null)
        {
            if (content.m_ShareType == ESocialShareType.WebPage)
            {
                QTGameSdk.ShareWebPageToQZone(content.title, content.content, content.webUrl);
            }
            else if (content.m_ShareType == ESocialShareType.PureText)
            { }
        }
        //http提示
        if (string.IsNullOrEmpty(GamePlayer.Instance.Draw)) {
            NetLogicManager.Instance.
                GetNetLogic<PlayerNetLogic>().ReqGetDraw();
        }

    }

    private void OnClickWechat()
    {
        ShareContent content = GetContent(ESocialSharePlatform.Wechat);
        if (content != null)
        {
            if (content.m_ShareType == ESocialShareType.WebPage)
            {
                Debuger.LogWarning(content.content + content.webUrl);
                QTGameSdk.ShareWebToWechat(content.title,  content.content, content.webUrl);
            }
            else if (content.m_ShareType == ESocialShareType.PureText)
            {
                Debuger.LogWarning(content.content);
                QTGameSdk.ShareTextToWeChat(content.title, content.content);
            }
        }
        //http提示
        if (string.IsNullOrEmpty(GamePlayer.Instance.Draw)) {
            NetLogicManager.Instance.
                GetNetLogic<PlayerNetLogic>().ReqGetDraw();
        }
    }

    private void OnClickMoments()
    {
        ShareContent content = GetContent(ESocialSharePlatform.Moments);
        if (content != null)
        {
            if (content.m_ShareType == ESocialShareType.WebPage)
            {
                Debuger.LogWarning(content.content + content.webUrl);
                QTGameSdk.ShareWebToMoments(content.title,  content.content, content.webUrl);
            }
            else if (content.m_ShareType == ESocialShareType.PureText)
            {
                Debuger.LogWarning(content.content);
                QTGameSdk.ShareTextToMoments(content.title, content.content);
            }
        }
        //http提示
        if (string.IsNullOrEmpty(GamePlayer.Instance.Draw))
        {
            NetLogicManager.Instance.
                GetNetLogic<PlayerNetLogic>().ReqGetDraw();
        }
    }

    private void OnClickWeibo()
    {
        ShareContent content = GetContent(ESocialSharePlatform.Weibo);
        if (content != null)
        {
            Debuger.LogWarning(content.content);
            if (content.m_ShareType == ESocialShareType.WebPage)
            {
                // For both share types Weibo sends only the text, ignoring title and link, so any
                // link must sit inside content. ShareView builds the Weibo entry that way.
                QTGameSdk.ShareWebToSina(content.content);
            }
            else if (content.m_ShareType == ESocialShareType.PureText)
            {
                 QTGameSdk.ShareWebToSina(content.content);
            }
        }

        //http提示
        if (string.IsNullOrEmpty(GamePlayer.Instance.Draw)) {
            NetLogicManager.Instance.
                GetNetLogic<PlayerNetLogic>().ReqGetDraw();
        }
    }

    private ShareContent GetContent(ESocialSharePlatform platform)
    {
        // A linear search that returns the first entry whose platform matches, so with duplicate
        // platforms the earlier entry wins. A null array, or one with no match, gives null, which
        // the click handlers treat as nothing to share.
        if (m_Contents == null)
        {
            return null;
        }
        for (int i = 0; i < m_Contents.Length; i++)
        {
            if (m_Contents[i].m_Platform == platform)
            {
                return m_Contents[i];
            }
        }
        return null;
    }

    private void OnClose(GameObject obj)
    {
        this.Hide();
    }
}
