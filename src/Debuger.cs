using UnityEngine;

/// <summary>
/// Game logger over UnityEngine.Debug. Logs and warnings are written only while EnableLog is on;
/// errors are always written.
/// </summary>
public static class Debuger
{
    /// <summary>
    /// On until GameMain.SetDebugEnvironment sets it from the define config, so start-up is logged.
    /// </summary>
    public static bool EnableLog = true;

    public static void Log(object message)
    {
        if (EnableLog)
        {
            Debug.Log(message);
        }
    }

    public static void LogWarning(object message)
    {
        if (EnableLog)
        {
            Debug.LogWarning(message);
        }
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}
