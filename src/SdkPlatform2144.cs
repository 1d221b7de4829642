/*
 * Talks to the platform in two ways: static calls into a native payment class, and signed form
 * posts to HTTP endpoints for mobile binding, phone login, phone change, and photo upload, report
 * and delete. Each post builds an access token by putting the server key in front of a query-style
 * string of its parameters and taking the MD5 hash. It then sends the same values, plus the SDK
 * version, as form fields through a HttpServer coroutine started on this component. One flag
 * tracks whether a native payment receiver is registered.
 */
using System.Text;
using UnityEngine;
using MiniJSON;

/// <summary>
/// 调用2144 SDK
/// </summary>
public class SdkPlatform2144 : IMonoSingleton<SdkPlatform2144>
{
    public const string URL_BINDMOBILE_2144 = "http://mapi.2144.cn/sms/register_send";
    public const string URL_LOGINMOBILE_2144 = "http://mapi.2144.cn/sms/login_send";
    public const string URL_MODIFYMOBILE_2144 = "http://mapi.2144.cn/user/modify_phone_send";
    public const string URL_UPLOADPHOTO_2144 = "http://mapi.2144.cn/photo/upload";
    public const string URL_REPORTPHOTO_2144 = "http://mapi.2144.cn/photo/report";
    public const string URL_DELETEPHOTO_2144 = "http://mapi.2144.cn/photo/delete";
    public const string URL_PRIZEQUERY_2144 = "http://m.hd.2144.cn/act/award/center";

    public const string SDK_VERSION_2144 = "4.0.0";
    /// <summary>
    /// True between InitReceiver and ClearReceiver. It lets ClearReceiver skip the native call when
    /// nothing is registered, so a second ClearReceiver makes no native call.
    /// </summary>
    public bool m_IsSetReceiver = false;

    public const string SDK_PAY_ANDROID = "com.quaberex.qt2144pay.AndroidPay";

    public void Init()
    {
    }

    #region 2144 pay SDK
    /// <summary>
    /// Sends the app ID and server key to the native payment class.
    /// </summary>
    private void InitPaySdk()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_PAY_ANDROID))
        {
            jc.CallStatic("initSDK", CommonDefine.AppId, CommonDefine.ServerKey);
        }
    }

    /// <summary>
    /// Releases the native payment SDK state; it does not touch the receiver flag.
    /// </summary>
    public void ClearPaySdk()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_PAY_ANDROID))
        {
            jc.CallStatic("clearSDK");
        }
    }

    public void InitReceiver()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_PAY_ANDROID))
        {
            jc.CallStatic("initReceiver");
        }

        m_IsSetReceiver = true;
    }

    public void ClearReceiver()
    {
        if (!m_IsSetReceiver)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_PAY_ANDROID))
        {
            jc.CallStatic("clearReceiver");
        }

        m_IsSetReceiver = false;
    }

    public void Pay(float money, string name, string exString)
    {
        Debuger.Log("2144 platform pay");
        // 初始化支付结果接收
        InitReceiver();

        // The receiver is registered on every Pay, whatever the flag already says. The native pay
        // call gets the amount, item name, client user ID and extra string in that order.
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_PAY_ANDROID))
        {
            jc.CallStatic("pay", money, name, GamePlayer.ClientUniqueUserId, exString);
        }
    }

    /// <summary>
    /// Android支付回调
    /// </summary>
    /// <param name="msg">支付结果</param>
    public void OnResult(string msg)
    {
        // Only the message "0" clears the receiver; any other result leaves it registered until
        // FinishPay calls ClearReceiver.
        if (msg == "0")
        {
            ClearReceiver();
        }
    }
    #endregion

    #region 2144 SDK http request
    /// <summary>
    /// 请求绑定手机
    /// </summary>
    /// <param name="mobileNum"></param>
    public void Send2144ReqBindMobile(string mobileNum)
    {
        // The signed string is the server key followed directly by appkey, time, uid, usertoken
        // and mobile in that order; sdk_version is sent as a field but left out of the signature.
        string appId = CommonDefine.AppId;
        string serverKey = CommonDefine.ServerKey;
        string url = URL_BINDMOBILE_2144;
        // The timestamp is read once, so the signed time and the sent time field are the same
        // value.
        long timestamp = CommonHelper.ServerTimestamp;

        WWWForm form = new WWWForm();
        form.headers["Content-Type"] = "application/x-www-form-urlencoded";

        StringBuilder buffer = new StringBuilder();
        // For key K, app A, time 1000, uid 7, token T and mobile 123 this yields
        // Kappkey=A&time=1000&uid=7&usertoken=T&mobile=123, whose MD5 becomes accesstoken.
        buffer.AppendFormat("{0}appkey={1}&time={2}&uid={3}&usertoken={4}&mobile={5}", serverKey, appId, timestamp, GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, mobileNum);

        string accesstoken = CommonHelper.GetMD5Code(buffer.ToString());
        form.AddField("appkey", appId);
        form.AddField("time", timestamp.ToString());
        form.AddField("sdk_version", SDK_VERSION_2144);
        form.AddField("accesstoken", accesstoken);

        form.AddField("uid", GamePlayer.ClientUniqueUserId);
        form.AddField("usertoken", GamePlayer.LoginToken);
        form.AddField("mobile", mobileNum);

        // The response goes to the account manager's bind handler, with false as the wait flag.
        StartCoroutine(HttpServer.Instance.SendWebForm(url, form, GamePlayer.Instance.GetAccountManager().GetMobileBindReqResponseStr, false));
    }

    /// <summary>
    /// 请求用手机登录
    /// </summary>
    /// <param name="mobileNum"></param>
    public void Send2144ReqLoginMobilephone(string mobileNum)
    {
        string appId = CommonDefine.AppId;
        string serverKey = CommonDefine.ServerKey;
        string url = URL_LOGINMOBILE_2144;
        long timestamp = CommonHelper.ServerTimestamp;

        WWWForm form = new WWWForm();
        form.headers["Content-Type"] = "application/x-www-form-urlencoded";

        StringBuilder buffer = new StringBuilder();
        // Phone login signs only appkey, time and mobile, and sends no uid or usertoken.
        buffer.AppendFormat("{0}appkey={1}&time={2}&mobile={3}", serverKey, appId, timestamp, mobileNum);

        string accesstoken = CommonHelper.GetMD5Code(buffer.ToString());
        form.AddField("appkey", appId);
        form.AddField("time", timestamp.ToString());
        form.AddField("sdk_version", SDK_VERSION_2144);
        form.AddField("accesstoken", accesstoken);

        form.AddField("mobile", mobileNum);

        // Unlike the other requests, the handler here is a static AccountManager method.
        StartCoroutine(HttpServer.Instance.SendWebForm(url, form, AccountManager.ResponseMobilephoneLogin, false));
    }

    /// <summary>
    /// 请求修改绑定手机
    /// </summary>
    /// <param name="mobileNum"></param>
    public void Send2144ModifyMobilephone(string mobileNum)
    {
        string appId = CommonDefine.AppId;
        string serverKey = CommonDefine.ServerKey;
        string url = URL_MODIFYMOBILE_2144;
        // Step is "1" when the number equals the stored AccountManager.MobilephoneNum and "2"
        // otherwise: sending the current number gives 1, a new number gives 2. The step is both
        // signed and sent.
        string step = mobileNum == AccountManager.MobilephoneNum ? "1" : "2";
        long timestamp = CommonHelper.ServerTimestamp;

        WWWForm form = new WWWForm();
        form.headers["Content-Type"] = "application/x-www-form-urlencoded";

        StringBuilder buffer = new StringBuilder();
        buffer.AppendFormat("{0}appkey={1}&time={2}&uid={3}&usertoken={4}&mobile={5}&step={6}", serverKey, appId, timestamp, GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, mobileNum, step);

        string accesstoken = CommonHelper.GetMD5Code(buffer.ToString());
        form.AddField("appkey", appId);
        form.AddField("time", timestamp.ToString());
        form.AddField("sdk_version", SDK_VERSION_2144);
        form.AddField("accesstoken", accesstoken);

        form.AddField("uid", GamePlayer.ClientUniqueUserId);
        form.AddField("usertoken", GamePlayer.LoginToken);
        form.AddField("mobile", mobileNum);
        form.AddField("step", step);

        // The response goes to the account manager's modify handler.
        StartCoroutine(HttpServer.Instance.SendWebForm(url, form, GamePlayer.Instance.GetAccountManager().ResponseMobilephoneModify, false));
    }

    /// <summary>
    /// 请求上传图片
    /// </summary>
    /// <param name="arr"></param>
    /// <param name="del"></param>
    /// <param name="isWating"></param>
    public void RequestUploadPhoto(byte[] arr, CommonStringDelegate del, bool isWating)
    {
        string url = URL_UPLOADPHOTO_2144;
        string appId = CommonDefine.AppId;
        string serverKey = CommonDefine.ServerKey;
        long timestamp = CommonHelper.ServerTimestamp;

        StringBuilder buffer = new StringBuilder();
        // The upload signature covers appkey, time, uid and usertoken only; the image bytes are
        // not part of it.
        buffer.AppendFormat("{0}appkey={1}&time={2}&uid={3}&usertoken={4}", serverKey, appId, timestamp, GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken);

        string accesstoken = CommonHelper.GetMD5Code(buffer.ToString());

        WWWForm form = new WWWForm();
        form.headers["Content-Type"] = "multipart/form-data";

        form.AddField("appkey", appId);
        form.AddField("time", timestamp.ToString());
        form.AddField("accesstoken", accesstoken);

        form.AddField("uid", GamePlayer.ClientUniqueUserId);
        form.AddField("usertoken", GamePlayer.LoginToken);
        // The bytes are attached as the upload_data part under a fixed file name, whatever their
        // real format.
        form.AddBinaryData("upload_data", arr, "temp.jpg");
        form.AddField("sdk_version", SDK_VERSION_2144);

        // The caller's callback and wait flag decide how the response is handled.
        StartCoroutine(HttpServer.Instance.SendWebForm(url, form, del, isWating));
    }

    /// <summary>
    /// 请求举报图片
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="photoId"></param>
    /// <param name="del"></param>
    /// <param name="isWaiting"></param>
    public void RequestReportImg(string uid, string photoId, CommonStringDelegate del, bool isWaiting)
    {
        string url = URL_REPORTPHOTO_2144;
        string appId = CommonDefine.AppId;
        string serverKey = CommonDefine.ServerKey;
        long timestamp = CommonHelper.ServerTimestamp;

        StringBuilder buffer = new StringBuilder();
        // Reporting signs and sends the uid argument, while usertoken still comes from the
        // logged-in player.
        buffer.AppendFormat("{0}appkey={1}&time={2}&uid={3}&usertoken={4}&image_id={5}", serverKey, appId, timestamp, uid, GamePlayer.LoginToken, photoId);

        string accesstoken = CommonHelper.GetMD5Code(buffer.ToString());

        WWWForm form = new WWWForm();
        form.headers["Content-Type"] = "application/x-www-form-urlencoded";

        form.AddField("appkey", appId);
        form.AddField("time", timestamp.ToString());
        form.AddField("accesstoken", accesstoken);

        form.AddField("uid", uid);
        form.AddField("usertoken", GamePlayer.LoginToken);
        form.AddField("image_id", photoId);
        form.AddField("sdk_version", SDK_VERSION_2144);

        StartCoroutine(HttpServer.Instance.SendWebForm(url, form, del, isWaiting));
    }

    /// <summary>
    /// 请求删除图片
    /// </summary>
    /// <param name="id"></param>
    /// <param name="del"></param>
    /// <param name="isWating"></param>
    public void RequestDeletePhoto(string id, CommonStringDelegate del, bool isWating)
    {
        string url = URL_DELETEPHOTO_2144;
        string appId = CommonDefine.AppId;
        string serverKey = CommonDefine.ServerKey;
        long timestamp = CommonHelper.ServerTimestamp;

        StringBuilder buffer = new StringBuilder();
        // Deleting uses the player's own uid, with the image ID as the last signed parameter.
        buffer.AppendFormat("{0}appkey={1}&time={2}&uid={3}&usertoken={4}&image_id={5}", serverKey, appId, timestamp, GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, id);

        string accesstoken = CommonHelper.GetMD5Code(buffer.ToString());

        WWWForm form = new WWWForm();
        form.headers["Content-Type"] = "application/x-www-form-urlencoded";

        form.AddField("appkey", appId);
        form.AddField("time", timestamp.ToString());
        form.AddField("accesstoken", accesstoken);

        form.AddField("uid", GamePlayer.ClientUniqueUserId);
        form.AddField("usertoken", GamePlayer.LoginToken);
        form.AddField("image_id", id);
        form.AddField("sdk_version", SDK_VERSION_2144);

        StartCoroutine(HttpServer.Instance.SendWebForm(url, form, del, isWating));
    }

    /// <summary>
    /// 打开活动中心页面
    /// </summary>
    public void RequestOpenPrizeUrl()
    {
        // The page URL carries uid, usertoken and appkey as plain query parameters, with no access
        // token, and opens in the system browser.
        string url = string.Format("{0}?uid={1}&usertoken={2}&appkey={3}",
            URL_PRIZEQUERY_2144, GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, CommonDefine.AppId);
        // Only the base address is logged, not the query that holds the token.
        Debuger.Log("Open Prize Url ===> " + URL_PRIZEQUERY_2144);
        Application.OpenURL(url);
    }
    #endregion
}
