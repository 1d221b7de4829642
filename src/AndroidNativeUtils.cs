/*
 * Bridges C# to static methods of one Java helper class for clipboard copy, battery level, network
 * type and device ID. Each request opens the Java class in a using block, makes one static call
 * and disposes the handle. Battery and network requests store one C# action per kind. The native
 * side then pushes values back as strings through the private update methods, which forward them
 * to whatever action is stored. A new request replaces the previous action, and a cancel clears
 * it.
 */
using System;
using UnityEngine;

/// <summary>
/// 调用Android原生函数
/// </summary>
public class AndroidNativeUtils : IMonoSingleton<AndroidNativeUtils>
{
    // 自定义SDK
    private const string SDK_JAVA_CLASS = "com.qt.unityPlugin.AndroidNativeUtils";

    /// <summary>
    /// One listener slot per kind: the latest Get call replaces the earlier action, and Cancel sets
    /// it to null.
    /// </summary>
    private Action<int> m_BatteryLevelChangeAction;
    private Action<string> m_NetworkTypeChangeAction;

    /// <summary>
    /// 将内容复制到剪切板
    /// </summary>
    /// <param name="str"></param>
    public void CopyText2Clipboard(string str)
    {
        CallSdkApi("copyText2Clipboard", str);
    }

    /// <summary>
    /// 获取当前手机电量
    /// </summary>
    /// <param name="batteryLevelChangeAction"></param>
    public void GetBatteryLevel(Action<int> batteryLevelChangeAction)
    {
        m_BatteryLevelChangeAction = batteryLevelChangeAction;
        CallSdkApi("getBatteryLevel");
    }

    /// <summary>
    /// 取消获取手机电量
    /// </summary>
    public void CancelGetBatteryLevel()
    {
        m_BatteryLevelChangeAction = null;
        CallSdkApi("cancelGetBatteryLevel");
    }

    /// <summary>
    /// 获取网络类型
    /// </summary>
    /// <param name="networkTypeChangeAction"></param>
    public void GetNetworkType(Action<string> networkTypeChangeAction)
    {
        m_NetworkTypeChangeAction = networkTypeChangeAction;
        CallSdkApi("getNetworkType");
    }

    /// <summary>
    /// 取消获取网络类型
    /// </summary>
    public void CancelGetNetworkType()
    {
        // Only the stored action is cleared, so later network messages still reach
        // UpdateNetworkType but find no handler.
        m_NetworkTypeChangeAction = null;
    }

    /// <summary>
    /// 获取设备标识
    /// </summary>
    /// <returns></returns>
    public string GetDeviceId()
    {
        return GetSdkData("getDeviceId");
    }

    #region Callback from native
    private void UpdateBatteryLevel(string callMsg)
    {
        // The level arrives as text, so a non-numeric message makes int.Parse throw before any
        // listener runs.
        int batteryLevel = int.Parse(callMsg);
        if (m_BatteryLevelChangeAction != null)
            m_BatteryLevelChangeAction(batteryLevel);
    }

    private void UpdateNetworkType(string networkType)
    {
        if (m_NetworkTypeChangeAction != null)
            m_NetworkTypeChangeAction(networkType);
    }
    #endregion

    #region Call Sdk
    private void CallSdkApi(string apiName, params object[] args)
    {
        Debuger.Log("QTGameSdk: Call SDK API= " + apiName);

        using (AndroidJavaClass sdk = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            // The params array becomes the Java argument list: CopyText2Clipboard sends one
            // string, and the battery calls send an empty array.
            sdk.CallStatic(apiName, args);
        }
    }

    private string GetSdkData(string apiName, params object[] args)
    {
        using (AndroidJavaClass sdk = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            return sdk.CallStatic<string>(apiName, args);
        }
    }
    #endregion
}
