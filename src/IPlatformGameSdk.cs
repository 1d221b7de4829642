/*
 * Base component whose virtual SDK calls do nothing; GetDeviceId returns an empty string unless
 * overridden.
 */
using UnityEngine;

public class IPlatformGameSdk : MonoBehaviour
{
    public virtual void InitSdk(bool debugMode, string appId, string skey)
    {
    }

    public virtual void Login()
    {
    }

    public virtual void Loginout()
    {
    }

    public virtual string GetDeviceId()
    {
        return string.Empty;
    }
}
