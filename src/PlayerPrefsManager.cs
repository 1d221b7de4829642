using UnityEngine;

/// <summary>
/// Settings and login data kept on the device through PlayerPrefs. Every setter saves at once.
/// Switches read 1 (on, finger control, right-hand button) until the player changes them; texts
/// read empty and times 0 until first written.
/// </summary>
public class PlayerPrefsManager
{
    #region 单例实现
    private static PlayerPrefsManager m_Instance = null;
    public static PlayerPrefsManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new PlayerPrefsManager();
            }

            return m_Instance;
        }
    }
    #endregion

    #region 账号
    public string GetPlayerAccount()
    {
        return PlayerPrefs.GetString("PlayerAccount", string.Empty);
    }

    public void CachePlayerAccount(string account)
    {
        SetString("PlayerAccount", account);
    }

    public string GetPlayerPassword()
    {
        return PlayerPrefs.GetString("PlayerPassword", string.Empty);
    }

    public void CachePlayerPassword(string password)
    {
        SetString("PlayerPassword", password);
    }

    public string GetUniqueGuestId()
    {
        return PlayerPrefs.GetString("UniqueGuestId", string.Empty);
    }

    public void CacheUniqueGuestId(string guestId)
    {
        SetString("UniqueGuestId", guestId);
    }

    public void ClearGuestId()
    {
        PlayerPrefs.DeleteKey("UniqueGuestId");
        PlayerPrefs.Save();
    }

    public string GetLoginToken()
    {
        return PlayerPrefs.GetString("LoginToken", string.Empty);
    }

    public void SetLoginToken(string token)
    {
        SetString("LoginToken", token);
    }

    public ELoginWay GetLoginWay()
    {
        return (ELoginWay)PlayerPrefs.GetInt("LoginWay", (int)ELoginWay.Guest);
    }

    public void SetLoginWay(ELoginWay way)
    {
        SetInt("LoginWay", (int)way);
    }

    /// <summary>
    /// Up to five records joined by '|', as AccountManager writes them.
    /// </summary>
    public string Get2144Account()
    {
        return PlayerPrefs.GetString("2144Account", string.Empty);
    }

    public void Set2144AccountData(string accountData)
    {
        SetString("2144Account", accountData);
    }
    #endregion

    #region 验证码与刷新时间(秒)
    public long GetBindMobileTime()
    {
        return GetLong("BindMobileTime");
    }

    public void SetBindMobileTime(long time)
    {
        SetString("BindMobileTime", time.ToString());
    }

    public long GetLoginMobileTime()
    {
        return GetLong("LoginMobileTime");
    }

    public void SetLoginMobileTime(long time)
    {
        SetString("LoginMobileTime", time.ToString());
    }

    public long GetChangeMobileTime1()
    {
        return GetLong("ChangeMobileTime1");
    }

    public void SetChangeMobileTime1(long time)
    {
        SetString("ChangeMobileTime1", time.ToString());
    }

    public long GetChangeMobileTime2()
    {
        return GetLong("ChangeMobileTime2");
    }

    public void SetChangeMobileTime2(long time)
    {
        SetString("ChangeMobileTime2", time.ToString());
    }

    public long GetRefreshRoomList()
    {
        return GetLong("RefreshRoomList");
    }

    public void SetRefreshRoomList(long time)
    {
        SetString("RefreshRoomList", time.ToString());
    }
    #endregion

    #region 设置
    /// <summary>
    /// Only a saved choice counts; until then the version config decides.
    /// </summary>
    public bool HasSetBlackScreen()
    {
        return PlayerPrefs.HasKey("AutoBlackScreen");
    }

    public bool GetAutoBlackScreen()
    {
        return PlayerPrefs.GetInt("AutoBlackScreen", 0) == 1;
    }

    /// <summary>
    /// 1 on, 0 off.
    /// </summary>
    public int GetMusic()
    {
        return PlayerPrefs.GetInt("Music", 1);
    }

    public void SetMusic(int music)
    {
        SetInt("Music", music);
    }

    public int GetSound()
    {
        return PlayerPrefs.GetInt("Sound", 1);
    }

    public void SetSound(int sound)
    {
        SetInt("Sound", sound);
    }

    /// <summary>
    /// 1 finger, 2 compass, 3 spot.
    /// </summary>
    public int GetOperate()
    {
        return PlayerPrefs.GetInt("Operate", 1);
    }

    public void SetOperate(int operate)
    {
        SetInt("Operate", operate);
    }

    /// <summary>
    /// 1 right, 2 left.
    /// </summary>
    public int GetButtonPosition()
    {
        return PlayerPrefs.GetInt("ButtonPosition", 1);
    }

    public void SetButtonPosition(int position)
    {
        SetInt("ButtonPosition", position);
    }

    /// <summary>
    /// Unix time in seconds, as text, of the last notice popup.
    /// </summary>
    public string GetSeeNoticeTime()
    {
        return PlayerPrefs.GetString("SeeNoticeTime", string.Empty);
    }

    public void SetSeeNoticeTime(string time)
    {
        SetString("SeeNoticeTime", time);
    }
    #endregion

    #region 存取
    private void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    private void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// PlayerPrefs holds no long, so times are kept as text; unreadable text counts as 0.
    /// </summary>
    private long GetLong(string key)
    {
        long value;
        long.TryParse(PlayerPrefs.GetString(key, "0"), out value);
        return value;
    }
    #endregion
}
