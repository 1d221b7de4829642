/*
 * Wraps Unity WWW requests in coroutines run on a MonoBehaviour singleton that is assigned in
 * Awake. Each coroutine waits for its request and hands the callback the response text, or an
 * empty string on error, so callers detect failure by emptiness. Form senders can show
 * NetWaitingView around the request, and the repeat variants retry a fixed number of times.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HttpServer : MonoBehaviour
{
    /// <summary>
    /// Null until Awake runs on the scene object.
    /// </summary>
    static HttpServer m_Instance = null;
    public static HttpServer Instance
    {
        get { return m_Instance; }
    }

    /// <summary>
    /// Counts bug reports sent; the guard in SendGameBug caps it at one per instance.
    /// </summary>
    int m_BugSendNum = 0;

    void Awake()
    {
        m_Instance = this;
    }

    public void LoadHttpConfig(string url, CommonObjectDelegate callBack)
    {
        StartCoroutine(DownloadHttpConfig(url, callBack));
    }

    IEnumerator DownloadHttpConfig(string url, CommonObjectDelegate callBack)
    {
        string xmlText = string.Empty;
        // Appends the frame count so that repeated requests get distinct URLs.
        url = url + "?p=" + Time.frameCount.ToString();
        WWW www = new WWW(url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            xmlText = www.text;
        }
        else
        {
            Debuger.LogError(www.error + " :" + url);
        }

        if (callBack != null)
        {
            callBack(xmlText);
        }
    }

    public void LoadHttpConfigMore(string url, string backUrl1, string backUrl2, CommonObjectDelegate callBack)
    {
        StartCoroutine(DownloadHttpConfigMore(url, backUrl1, backUrl2, callBack));
    }

    IEnumerator DownloadHttpConfigMore(string url, string backUrl1, string backUrl2, CommonObjectDelegate callBack)
    {
        string xmlText = string.Empty;
        // Unity's integer Random.Range excludes the maximum, giving 1 to 999999999. The fallback
        // URLs are tried only when the previous one errors, and the callback gets an empty string
        // if all three fail.
        string httpUrl = url + "?p=" + Random.Range(1, 1000000000);
        WWW www = new WWW(httpUrl);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            xmlText = www.text;
        }
        else
        {
            httpUrl = backUrl1 + "?p=" + Random.Range(1, 1000000000);
			WWW www1 = new WWW(httpUrl);
			yield return www1;

            if (string.IsNullOrEmpty(www1.error))
            {
                xmlText = www1.text;
            }
            else
            {
                httpUrl = backUrl2 + "?p=" + Random.Range(1, 1000000000);
                WWW www2 = new WWW(httpUrl);
                yield return www2;

                if (string.IsNullOrEmpty(www2.error))
                {
                    xmlText = www2.text;
                }
            }
        }

        if (callBack != null)
        {
            callBack(xmlText);
        }
    }

    public void SendGameBug(string errorContent)
    {
        if (string.IsNullOrEmpty(CommonDefine.BugReportUrl))
        {
            return;
        }

        // Only the first report reaches the server; later calls return silently.
        if (m_BugSendNum >= 1)
        {
            return;
        }
        m_BugSendNum++;

        WWWForm form = new WWWForm();
        if (GamePlayer.Instance != null)
        {
            form.AddField("cid", GamePlayer.Instance.Cid);
            form.AddField("name", GamePlayer.Instance.Name);
        }
        else
        {
            form.AddField("cid", 0);
            form.AddField("name", "UnLogin");
        }

        // Single quotes become double quotes before the content is posted.
        errorContent = errorContent.Replace("'", "\"");
        form.AddField("platform", CommonDefine.Psp);
        form.AddField("content", errorContent);
        // For example, LocalVersion "1.2.0" and ProtoVersion 5 give "1.2.0-5".
        form.AddField("version", CommonDefine.LocalVersion + "-" + CommonDefine.ProtoVersion);
        StartCoroutine(SendWebForm(CommonDefine.BugReportUrl, form, null, false));
    }

    public void SendReqLoginServerInfo(int user, CommonStringDelegate callBack)
    {
        WWWForm form = new WWWForm();

        Dictionary<string, string> formContent = new Dictionary<string, string>();
        formContent["func"] = "reqLoginServerInfo";
        formContent["user"] = user.ToString();
        formContent["psp"] = CommonDefine.Psp;
        formContent["os"] = CommonHelper.GetOS();
        // The form carries one JSON field, for example
        // {"func":"reqLoginServerInfo","user":"1",...}, and isWaiting is true, so NetWaitingView
        // covers the request.
        form.AddField("message", MiniJSON.MiniJsonExtensions.toJson(formContent));
        StartCoroutine(SendWebForm(CommonDefine.ServerInfoReqUrl, form, callBack, true));
    }

    public void SendGiftExchange(string giftCode, CommonStringDelegate callBack)
    {
        // An empty code returns without invoking the callback at all.
        if (string.IsNullOrEmpty(giftCode))
        {
            return;
        }

        WWWForm form = new WWWForm();
        form.AddField("key", giftCode);
        form.AddField("userId", GamePlayer.Instance.Cid);
        StartCoroutine(SendWebForm(CommonDefine.GiftUrl, form, callBack, false));
    }

    /// <summary>
    /// Posts a raw byte body; otherwise it behaves like SendWebForm.
    /// </summary>
    IEnumerator SendBytes(string url, byte[] arr, CommonStringDelegate callBack, bool isWaiting)
    {
        if (isWaiting)
        {
            GUIManager.Instance.ShowView<NetWaitingView>();
        }

        string xmlText = string.Empty;
        WWW www = new WWW(url, arr);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            xmlText = www.text;
        }
        else
        {
            Debuger.LogWarning(www.error + ":" + url);
        }

        if (isWaiting)
        {
            GUIManager.Instance.HideView<NetWaitingView>();
        }

        if (callBack != null)
        {
            callBack(xmlText);
        }
    }

    /// <summary>
    /// Public but returns an IEnumerator, so the caller must run it with StartCoroutine.
    /// NetWaitingView is hidden before the callback runs.
    /// </summary>
    public IEnumerator SendWebForm(string url, WWWForm form, CommonStringDelegate callBack, bool isWaiting)
    {
        if (isWaiting)
        {
            GUIManager.Instance.ShowView<NetWaitingView>();
        }

        string xmlText = string.Empty;
        WWW www = new WWW(url, form);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            xmlText = www.text;
        }
        else
        {
            Debuger.LogWarning(www.error + ":" + url);
        }

        if (isWaiting)
        {
            GUIManager.Instance.HideView<NetWaitingView>();
        }

        if (callBack != null)
        {
            callBack(xmlText);
        }
    }

    IEnumerator SendWebFormRepeat(string url, WWWForm form, CommonStringDelegate callBack, bool isWaiting, int tryTimes)
    {
        if (isWaiting)
        {
            GUIManager.Instance.ShowView<NetWaitingView>();
        }

        string xmlText = string.Empty;

        // Stops at the first success. For example, with tryTimes 3, a failure then a success makes
        // two requests. A tryTimes of 0 or less sends nothing, and the callback gets an empty
        // string.
        for (int i = 0; i < tryTimes; i++)
        {
            WWW www = new WWW(url, form);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                xmlText = www.text;
                break;
            }
            else
            {
                Debuger.LogWarning(www.error + ":" + url);
            }
        }

        if (isWaiting)
        {
            GUIManager.Instance.HideView<NetWaitingView>();
        }

        if (callBack != null)
        {
            callBack(xmlText);
        }
    }

    IEnumerator SendBytesRepeat(string url, byte[] arr, CommonStringDelegate callBack, bool isWaiting, int tryTimes)
    {
        if (isWaiting)
        {
            GUIManager.Instance.ShowView<NetWaitingView>();
        }

        string xmlText = string.Empty;
        // Same retry rule as SendWebFormRepeat, posting a byte body.
        for (int i = 0; i < tryTimes; i++)
        {
            WWW www = new WWW(url, arr);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                xmlText = www.text;
                break;
            }
            else
            {
                Debuger.LogWarning(www.error + ":" + url);               
            }
        }

        if (isWaiting)
        {
            GUIManager.Instance.HideView<NetWaitingView>();
        }

        if (callBack != null)
        {
            callBack(xmlText);
        }
    }
}
