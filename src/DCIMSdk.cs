/*
 * Asks a native class to take or pick a photo and crop it. The result string from either native
 * callback goes to one static delegate set through SetDelegate.
 */
using UnityEngine;

/// <summary>
/// 调用头像剪切Android SDK
/// </summary>
public class DCIMSdk : MonoBehaviour
{
    private const string SDK_ANDROID_DCIM = "com.qt.unityPlugin.DCIM.HeadImgManage";

    /// <summary>
    /// Static and single: SetDelegate replaces any earlier handler, and it stays set after a result
    /// arrives.
    /// </summary>
    public static CommonStringDelegate cropDel = null;

    /// <summary>
    /// 获取裁剪后图片
    /// </summary>
    /// <param name="type">获取图片方式</param>
    /// <param name="width">裁剪宽度</param>
    /// <param name="height">裁剪高度</param>
    public static void CropPhoto(ECropHeadType type, int width, int height)
    {
        // The enum is sent as its int, so TakePhoto goes as 0 and GallaryChoose as 1. The fixed
        // temp name, width and height follow in that order.
        CallApi("GetPhoto", (int)type, "cropTemp", width, height);
    }

    public static void SetDelegate(CommonStringDelegate del)
    {
        cropDel = del;
    }

    #region android sdk call
    /// <summary>
    /// 调用SDK API
    /// </summary>
    /// <param name="funcName">API Name</param>
    /// <param name="args">API Paremeters</param>
    private static void CallApi(string funcName, params object[] args)
    {
        Debuger.Log("DCIMSdk : Call SDK API ==> " + funcName);

        using (AndroidJavaClass sdk = new AndroidJavaClass(SDK_ANDROID_DCIM))
        {
            sdk.CallStatic(funcName, args);
        }
    }
    #endregion

    #region callback from native
    private void CropHeadSuccess(string result)
    {
        if (cropDel != null)
        {
            cropDel(result);
        }
    }

    private void OnCropPhotoSucc(string tempCropPicName)
    {
        if (cropDel != null)
        {
            cropDel(tempCropPicName);
        }
    }
    #endregion
}
