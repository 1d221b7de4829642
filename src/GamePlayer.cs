/// <summary>
/// Static holder for the current GameChar and this device's login data. The account, password,
/// unique user id and login token setters write to PlayerPrefsManager only when the value changes,
/// and a null unique id clears the cached guest id instead. LoadClientCacheData fills those four
/// fields straight from prefs, bypassing the setters so nothing is written back. The game, battle
/// and chat signs are kept in memory only. Instance stays null until CreateInstance makes a fresh
/// GameChar, which still needs Init; DestroyInstance drops it, but the static AccountManager inside
/// GameChar remains.
/// </summary>
public class GamePlayer
{
	private static GameChar m_Instance = null;

	private static string m_PlayerAccount;

	private static string m_PlayerPassword;

	private static string m_ClientUniqueUserId;

	private static string m_LoginToken;

	private static string m_GameUserSign;

	private static string m_BattleUserSign;

	private static string m_ChatUserSign;

	public static GameChar Instance
	{
		get
		{
			return GamePlayer.m_Instance;
		}
	}

	public static string PlayerAccount
	{
		get
		{
			return GamePlayer.m_PlayerAccount;
		}
		set
		{
			if (GamePlayer.m_PlayerAccount != value)
			{
				PlayerPrefsManager.Instance.CachePlayerAccount(value);
			}
			GamePlayer.m_PlayerAccount = value;
		}
	}

	public static string PlayerPassword
	{
		get
		{
			return GamePlayer.m_PlayerPassword;
		}
		set
		{
			if (GamePlayer.m_PlayerPassword != value)
			{
				PlayerPrefsManager.Instance.CachePlayerPassword(value);
			}
			GamePlayer.m_PlayerPassword = value;
		}
	}

	public static string ClientUniqueUserId
	{
		get
		{
			return GamePlayer.m_ClientUniqueUserId;
		}
		set
		{
			if (GamePlayer.m_ClientUniqueUserId != value)
			{
				if (value == null)
				{
					PlayerPrefsManager.Instance.ClearGuestId();
				}
				else
				{
					PlayerPrefsManager.Instance.CacheUniqueGuestId(value);
				}
				GamePlayer.m_ClientUniqueUserId = value;
			}
		}
	}

	public static string LoginToken
	{
		get
		{
			return GamePlayer.m_LoginToken;
		}
		set
		{
			if (GamePlayer.m_LoginToken != value)
			{
				PlayerPrefsManager.Instance.SetLoginToken(value);
			}
			GamePlayer.m_LoginToken = value;
		}
	}

	public static string GameUserSign
	{
		get
		{
			return GamePlayer.m_GameUserSign;
		}
	}

	public static string BattleUserSign
	{
		get
		{
			return GamePlayer.m_BattleUserSign;
		}
	}

	public static string ChatUserSign
	{
		get
		{
			return GamePlayer.m_ChatUserSign;
		}
	}

	public static void CreateInstance()
	{
		GamePlayer.m_Instance = new GameChar();
	}

	public static void DestroyInstance()
	{
		GamePlayer.m_Instance = null;
	}

	public static void LoadClientCacheData()
	{
		GamePlayer.m_PlayerAccount = PlayerPrefsManager.Instance.GetPlayerAccount();
		GamePlayer.m_PlayerPassword = PlayerPrefsManager.Instance.GetPlayerPassword();
		GamePlayer.m_ClientUniqueUserId = PlayerPrefsManager.Instance.GetUniqueGuestId();
		GamePlayer.m_LoginToken = PlayerPrefsManager.Instance.GetLoginToken();
		Debuger.Log("GamePlayer loadCacheData: account@" + GamePlayer.m_PlayerAccount + " uniqueUserId@" + GamePlayer.m_ClientUniqueUserId);
	}

	public static void SetGameUserSign(string userSign)
	{
		GamePlayer.m_GameUserSign = userSign;
	}

	public static void SetBattleUserSign(string userSign)
	{
		GamePlayer.m_BattleUserSign = userSign;
	}

	public static void SetChatUserSign(string userSign)
	{
		GamePlayer.m_ChatUserSign = userSign;
	}
}
