/*
 * Drives a native location class through static calls. The first start initializes it with the
 * current Unity activity, and start and stop then toggle locating. Each result arrives as a JSON
 * string on the callback, which stops locating before handling it and passes the parsed table to
 * the player's map manager.
 */
using System.Collections;
using UnityEngine;
using MiniJSON;

public class BaiduLocationSdk : MonoBehaviour
{
    /// <summary>
    /// Static, so one init flag is shared by every instance and by the static start and stop calls.
    /// </summary>
    private static bool m_IsInit = false;

    #region android SDK call
    private static void InitBaiduMap()
    {
        Debuger.Log("Call Android InitBaiduMap");
        m_IsInit = true;
        AndroidJavaClass objClass = new AndroidJavaClass("com.location.BaiduMapLocation");

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                Debuger.Log("Call Android Init BaiduMap");
                objClass.CallStatic("init", jo);
            }
        }
    }

    public static void StartLocate()
    {
        Debuger.Log("Call Android Start BaiduLocate");
        if (!m_IsInit)
        {
            InitBaiduMap();
        }

        using (AndroidJavaClass objClass = new AndroidJavaClass("com.location.BaiduMapLocation"))
        {
            objClass.CallStatic("startLocation");
        }
    }

    public static void StopLocate()
    {
        Debuger.Log("Call Android Stop BaiduLocate");
        if (!m_IsInit)
        {
            //在所有请求，包括初始化之前，都应该停止定位，若没有被初始化，默认停止成功
            return;
        }

        using (AndroidJavaClass objClass = new AndroidJavaClass("com.location.BaiduMapLocation"))
        {
            objClass.CallStatic("stopLocation");
        }
    }

    private void BaiduLocationCallback(string jsonStr)
    {
        Debuger.Log("BaiduLocationCallback jsonStr : " + jsonStr);

        // Stopping comes first, so any callback, even an empty one, ends the locating session.
        StopLocate();

        if (string.IsNullOrEmpty(jsonStr))
        {
            Debuger.LogWarning("BaiduLocationCallback jsonStr is null...");
            return;
        }

        Hashtable dataInfo = jsonStr.hashtableFromJson();
        GamePlayer.Instance.GetBaiduMapManager().Init(dataInfo);
    }
    #endregion
}
