/*
 * Routes sharing to WeChat, Weibo and QQ. WeChat and Weibo go through the Weixin and SinaWeibo
 * singletons, which Init reparents under this object. QQ and QZone go through static calls on a
 * native class that Init also initializes. Each result comes back through a callback that turns it
 * into a popup mask: one for WeChat, one for Weibo (subscribed per share), and a string-based one
 * for QQ. Screenshot sharing runs as a coroutine on this component.
 */
using System.IO;
using System.Collections;
using UnityEngine;
using MiniJSON;
using UniShare;

public enum ESocialSharePlatform
{
    Wechat = 0,
    Moments = 1,
    Weibo = 2,
    QQ = 3,
    QZone = 4,
}

public enum ESocialShareType
{
    WebPage = 0,
    PureText = 1,
}


public class UniShareSdkHandler : IMonoSingleton<UniShareSdkHandler>
{
    private const string QQ_SHARE_SDK = "com.qt.unityPlugin.shareqq.QQShareManager";

    bool shouldStopTimer;

    public void Init()
    {
        Debuger.LogWarning("Init UniShareSdkHandler@@@");
        Weixin.instance.transform.parent = this.transform;
        SinaWeibo.instance.transform.parent = this.transform; 
        // 初始化QQ SDK
        using (AndroidJavaClass jc = new AndroidJavaClass(QQ_SHARE_SDK))
        {
            // QQ and QZone shares rely on this native init, which happens only here.
            jc.CallStatic("InitSdk", USSettings.QZoneAppID, USSettings.QZoneAppKey);
        }
    }

    #region wechat open callback
    public void ShareWithTextToWechat(string title, string contentString, string thumbImagePath, string url)
    {
        // The chat and moments text shares differ only in the WXScene value; null goes in place of
        // the thumbnail.
        Weixin.instance.Share(title, contentString, null, url, WXScene.WXSceneSession);
    }

    public void ShareWithTextToMoments(string title, string contentString, string thumbImagePath, string url)
    {
        Weixin.instance.Share(title, contentString, null, url, WXScene.WXSceneTimeline);
    }

    public void ShareWithWebPageToWechat(string title, string contentString, string thumbImagePath, string url)
    {
        Weixin.instance.ShareWithWebPage(title, contentString, null, url, WXScene.WXSceneSession);
    }

    public void ShareWithWebPageToMoments(string title, string contentString, string thumbImagePath, string url)
    {
        Weixin.instance.ShareWithWebPage(title, contentString, null, url, WXScene.WXSceneTimeline);
    }

    public void ShareWithWebPageToSina(string content)
    {
        // An unbound account only starts authorization; this call does not share the content.
        if (SinaWeibo.instance.IsBinded)
        {
            Debuger.Log("Sina IsBinded");
            // onUpdateReturn removes this subscription when the result arrives.
            SinaWeibo.instance.OnCallBack += onUpdateReturn;
            SinaWeibo.instance.Share(content);
        }
        else
        {
            Debuger.Log("Sina not Binded");
            SinaWeibo.instance.Authorize();
        }
    }

    public void ShareCaputrePic(WXScene scene)
    {
        StartCoroutine(CaputrePic(scene));
    }

    public void ShareImgPathToWechat(string imgPath, WXScene scene)
    {
        Weixin.instance.ShareWithImage(imgPath, scene);
    }

    IEnumerator CaputrePic(WXScene scene)
    {
        string imgPath = Application.persistentDataPath + "/shareCapture.png";
        // The old file is deleted first so the wait loop below cannot pick up an earlier
        // screenshot.
        if (File.Exists(imgPath))
        {
            File.Delete(imgPath);
        }
        // On mobile platforms a relative name is written under persistentDataPath, which is where
        // imgPath points.
        Application.CaptureScreenshot("shareCapture.png");
        // The screenshot is written after the current frame, so the loop yields once per frame
        // until the file exists.
        while (!File.Exists(imgPath))
        {
            yield return null;
        }
        Weixin.instance.ShareWithImage(imgPath, scene);
    }
    #endregion

    public void ShareWebPageToQQ(string title, string summary, string imgUrl, string url)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(QQ_SHARE_SDK))
        {
            // The Java method takes the url first, then title, summary and image URL, unlike this
            // method's parameter order.
            jc.CallStatic("ShareWebPage", url, title, summary, imgUrl);
        }
    }

    public void ShareWebPageToQZone(string title, string summary, string imgUrl, string url)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(QQ_SHARE_SDK))
        {
            jc.CallStatic("ShareWebPageToQZone", url, title, summary, imgUrl);
        }
    }

    #region uniShareCallBack
    /// <summary>
    /// wechat and moment open callback
    /// </summary>
    /// <param name="res"></param>
    public void onMessageCallBack(ResponseResult res)
    {
        if (res.returnType == ReturnType.ESocketSuccess)
        {
            // Success shows a mask, a user cancel is only logged, and every other result shows the
            // failure mask.
            PopUIManager.Instance.ShowMask("ShareSuccess");
        }
        else if (res.returnType == ReturnType.EUserCancel)
        {
            Debuger.Log("wechat user canceled");
        }
        else
        {
            PopUIManager.Instance.ShowMask("ShareFailed");
        }
    }

    public void onUpdateReturn(ResponseResult res)
    {
        shouldStopTimer = true;

        // The description is cut to 100 characters for the combined log line: a 250-character
        // description adds only its first 100.
        string logText = res.returnType.ToString();
        if (!string.IsNullOrEmpty(res.description))
        {
            if (res.description.Length > 100)
            {
                logText += res.description.Substring(0, 100);
            }
            else
            {
                logText += res.description;

            }
        }
        Debuger.LogWarning("onUpdateReturn logText : " + logText);
        Debuger.LogWarning("onUpdateReturn res.returnType : " + res.returnType.ToString());
        Debuger.LogWarning("onUpdateReturn res.description : " + res.description);

        SinaWeibo.instance.OnCallBack -= onUpdateReturn;
        if (res.returnType == ReturnType.ESocketSuccess)
        {
            PopUIManager.Instance.ShowMask("ShareSuccess");
        }
        else if (res.returnType == ReturnType.EAuthErr)
        {
            PopUIManager.Instance.ShowMask("OauthFailed");
        }
        else if (res.returnType == ReturnType.ETimeout)
        {
            PopUIManager.Instance.ShowMask("OauthTimeout");
        }
        else if (res.returnType == ReturnType.ERequestErr)
        {
            // For request errors the description is parsed as JSON. Error_code 20019 shows the
            // repeat-content mask and returns; any other code, or a null table, falls through to
            // the failure mask.
            Hashtable ht = res.description.hashtableFromJson();
            if (ht != null &&
                ht.ContainsKey("error_code") &&
                ht["error_code"].ToString() == "20019")
            {
                PopUIManager.Instance.ShowMask("RepeatContent");
                return;
            }
            PopUIManager.Instance.ShowMask("ShareFailed");
        }
        else
        {
            PopUIManager.Instance.ShowMask("ShareFailed");
        }
    }
    #endregion


    #region QQ callback
    public void QQShareCallback(string str)
    {
        // onComplete shows success, onCancel shows nothing, and any other string is shown raw in
        // the error mask.
        if (str == "onComplete")
        {
            PopUIManager.Instance.ShowMask("ShareSuccess");
        }
        else if (str == "onCancel")
        {
        }
        else
        {
            PopUIManager.Instance.ShowDirectMask("Error : " + str);
        }
    }
    #endregion

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
