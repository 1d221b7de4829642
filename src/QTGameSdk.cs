/*
 * Static facade the game calls for native and platform services, with every method forwarding to
 * one of the SDK handlers. Init must run first. It creates a persistent GameObject carrying the
 * location and crop components, whose callback methods receive native results, and it initializes
 * the share and platform singletons. Device, clipboard, battery and network calls go to
 * AndroidNativeUtils, sharing goes to UniShareSdkHandler, and photo, mobile and payment requests
 * go to SdkPlatform2144.
 */
using System;
using UnityEngine;

public class QTGameSdk
{
    public static void Init(Action<bool> initCallBack)
    {
        GameObject gameObject = new GameObject("QuaberexSDKHandler");
        // Kept across scene loads so the callback components attached to it survive.
        GameObject.DontDestroyOnLoad(gameObject);
        //初始化native_util回调
        gameObject.AddComponent<BaiduLocationSdk>();
        //初始化分享
        IMonoSingleton<UniShareSdkHandler>.Instance.Init();
        //初始化裁剪回调
        gameObject.AddComponent<DCIMSdk>();
        //初始化2144平台
        IMonoSingleton<SdkPlatform2144>.Instance.Init();

        // The callback gets true whenever it is given; none of the steps above reports a failure
        // here.
        if (initCallBack != null)
            initCallBack(true);
    }

    public static void CopyText2Clipboard(string text)
    {
        IMonoSingleton<AndroidNativeUtils>.Instance.CopyText2Clipboard(text);
    }

    public static void GetNetworkType(Action<string> networkTypeChange)
    {
        IMonoSingleton<AndroidNativeUtils>.Instance.GetNetworkType(networkTypeChange);
    }

    public static void CancelGetNetworkType()
    {
        IMonoSingleton<AndroidNativeUtils>.Instance.CancelGetNetworkType();
    }

    public static void GetBatteryLevel(Action<int> batteryLevelChange)
    {
        IMonoSingleton<AndroidNativeUtils>.Instance.GetBatteryLevel(batteryLevelChange);
    }

    public static void CancelGetBatteryLevel()
    {
        IMonoSingleton<AndroidNativeUtils>.Instance.CancelGetBatteryLevel();
    }

    public static void StartLocate()
    {
        Debuger.Log("Start locate...");
        // Location results are handled by the BaiduLocationSdk component attached in Init.
        BaiduLocationSdk.StartLocate();
    }

    public static void StopLocate()
    {
        Debuger.Log("Stop locate...");
        BaiduLocationSdk.StopLocate();
    }

    public static void ShareTextToWeChat(string title, string contentString)
    {
        // The WeChat text and web shares pass null for the thumbnail path.
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareWithTextToWechat(title, contentString, null, null);
    }

    public static void ShareTextToMoments(string title, string contentString)
    {
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareWithTextToMoments(title, contentString, null, null);
    }

    public static void ShareWebToWechat(string title, string contentString, string url)
    {
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareWithWebPageToWechat(title, contentString, null, url);
    }

    public static void ShareWebToMoments(string title, string contentString, string url)
    {
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareWithWebPageToMoments(title, contentString, null, url);
    }

    public static void ShareWebToSina(string content)
    {
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareWithWebPageToSina(content);
    }

    public static void ShareCaptureToWechat()
    {
        // Both capture methods run the same screenshot coroutine and differ only in the scene
        // passed to it.
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareCaputrePic(WXScene.WXSceneSession);
    }

    public static void ShareCaptureToMoments()
    {
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareCaputrePic(WXScene.WXSceneTimeline);
    }

    public static void ShareWebPageToQQ(string title, string contentString, string url)
    {
        // QQ and QZone shares use the image URL from DefineManager, not one supplied by the
        // caller.
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareWebPageToQQ(title, contentString, DefineManager.Instance.Get2144QQShareImgUrl(), url);
    }

    public static void ShareWebPageToQZone(string title, string contentString, string url)
    {
        IMonoSingleton<UniShareSdkHandler>.Instance.ShareWebPageToQZone(title, contentString, DefineManager.Instance.Get2144QQShareImgUrl(), url);
    }

    /// <summary>
    /// Returns the server IP unchanged.
    /// </summary>
    public static string GetNativeIP(string serverIP)
    {
        return serverIP;
    }

    /// <summary>
    /// Width and height default to 0 and are passed to the native crop call as given.
    /// </summary>
    public static void GetCropHead(ECropHeadType type, int width = 0, int height = 0)
    {
        DCIMSdk.CropPhoto(type, width, height);
    }

    /// <summary>
    /// The photo calls pass the callback and wait flag straight through to the form request.
    /// </summary>
    public static void UploadTextureTo2144(byte[] arr, CommonStringDelegate del, bool isWait)
    {
        IMonoSingleton<SdkPlatform2144>.Instance.RequestUploadPhoto(arr, del, isWait);
    }

    public static void RequestDeletePhotoTo2144(string imgId, CommonStringDelegate del, bool isWait)
    {
        IMonoSingleton<SdkPlatform2144>.Instance.RequestDeletePhoto(imgId, del, isWait);
    }

    public static void ReportPhotoTo2144(string uid, string photoId, CommonStringDelegate del, bool isWaiting)
    {
        IMonoSingleton<SdkPlatform2144>.Instance.RequestReportImg(uid, photoId, del, isWaiting);
    }

    public static void Send2144ReqBindMobile(string mobileNum)
    {
        IMonoSingleton<SdkPlatform2144>.Instance.Send2144ReqBindMobile(mobileNum);
    }

    public static void Send2144ReqLoginMobilephone(string mobileNum)
    {
        IMonoSingleton<SdkPlatform2144>.Instance.Send2144ReqLoginMobilephone(mobileNum);
    }

    public static void Send2144ModifyMobilephone(string mobileNum)
    {
        IMonoSingleton<SdkPlatform2144>.Instance.Send2144ModifyMobilephone(mobileNum);
    }

    /// <summary>
    /// 注册开启系统相机/相册回调
    /// </summary>
    /// <param name="del"></param>
    public static void SetDcimDelegate(CommonStringDelegate del)
    {
        DCIMSdk.SetDelegate(del);
    }

    /// <summary>
    /// 打开2144活动中心
    /// </summary>
    public static void OpenPrizeUrl()
    {
        IMonoSingleton<SdkPlatform2144>.Instance.RequestOpenPrizeUrl();
    }

    public static string GetDeviceId()
    {
        // Read synchronously from the native class on each call; nothing is cached.
        return IMonoSingleton<AndroidNativeUtils>.Instance.GetDeviceId();
    }

    public static void Pay(float money, string name, string exStr)
    {
        // Pay registers a native result receiver before paying. FinishPay removes it, and removal
        // does nothing if no receiver is registered.
        IMonoSingleton<SdkPlatform2144>.Instance.Pay(money, name, exStr);
    }

    public static void FinishPay()
    {
        IMonoSingleton<SdkPlatform2144>.Instance.ClearReceiver();
    }
}
