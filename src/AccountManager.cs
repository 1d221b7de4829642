/*
 * Keeps the device's list of remembered logins in player prefs, enforces cooldowns between SMS
 * code requests, and handles the JSON replies to bind, login and change-number SMS requests.
 * Remembered logins live in one string of '|'-separated entries whose fields are '#'-separated;
 * the insert and modify methods rewrite that whole string, and the list and check methods reparse
 * it on each call. Cooldowns compare CommonHelper.ServerTimestamp with per-purpose timestamps kept
 * in player prefs, so SetRequestTime must be called when a code is sent for CanRequestSms and
 * GetRequestTime to count down. Reply handlers store the returned SMS token and number, then raise
 * a logic event for the UI to continue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

public class AccountManager
{
	/// <summary>
	/// Cooldown in seconds between SMS requests; the checks below write 60L as a literal instead of
	/// reading this constant, so changing it alone has no effect.
	/// </summary>
	public const int REQUESTCD = 60;

	/// <summary>
	/// Current mobile number, set by Init and by Add2144MobileAccount; static, so every instance
	/// and the static helpers see one value. Modify mode in Add2144MobileAccount uses the previous
	/// value to find the entry to rewrite.
	/// </summary>
	public static string MobilephoneNum;

	public string MsgBindMobiletoken;

	public string MsgBindMobilenum;

	/// <summary>
	/// Static, unlike the bind and change fields, because ResponseMobilephoneLogin is static and
	/// fills these without an instance.
	/// </summary>
	public static string MsgLoginMobiletoken;

	public static string MsgLoginMobilenum;

	public string MsgChangeMobiletoken;

	public string MsgChangeMobilenum;

	public string Key;

	public static string AccountTemp;

	public Queue<string> playerList = new Queue<string>();

	public void Init(string mobile)
	{
		AccountManager.MobilephoneNum = mobile;
	}

	public ELoginWay GetLoginWay()
	{
		return PlayerPrefsManager.Instance.GetLoginWay();
	}

	/// <summary>
	/// Returns false when some remembered entry with more than one '#' field names this account in
	/// field 1 while its field 2 differs from GamePlayer.ClientUniqueUserId; for account entries
	/// field 2 is the uid written by Add2144Account. Single-field entries are skipped, and with no
	/// such match it returns true.
	/// </summary>
	public static bool VertifyAccountLoginEnable(string account)
	{
		string text = PlayerPrefsManager.Instance.Get2144Account();
		string[] array = text.Split(new char[]
		{
			'|'
		});
		foreach (string entry in array)
		{
			string[] fields = entry.Split(new char[]
			{
				'#'
			});
			if (fields.Length > 1)
			{
				string deviceId = XmlHelper.GetStrValue(entry, 2);
				if (deviceId != GamePlayer.ClientUniqueUserId)
				{
					string name = XmlHelper.GetStrValue(entry, 1);
					if (name == account)
					{
						return false;
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Returns null rather than an empty list when nothing is stored; otherwise one AccountInfo per
	/// '|' piece, oldest first because Insert2144AccountStr appends at the end. Empty pieces are
	/// not filtered out here.
	/// </summary>
	public List<AccountInfo> Get2144AccountList()
	{
		string text = PlayerPrefsManager.Instance.Get2144Account();
		string[] array = text.Split(new char[]
		{
			'|'
		});
		if (text == string.Empty)
		{
			return null;
		}
		List<AccountInfo> list = new List<AccountInfo>();
		for (int i = 0; i < array.Length; i++)
		{
			list.Add(new AccountInfo(array[i]));
		}
		return list;
	}

	/// <summary>
	/// MobilephoneNum is updated first in both branches. With modify false the number is saved as a
	/// new "1#number" entry; with modify true each two-field entry whose field 1 equals the
	/// previous number is rewritten, and the store is saved without touching the login way.
	/// </summary>
	public static void Add2144MobileAccount(string mobile, bool modify)
	{
		string oldMobile = AccountManager.MobilephoneNum;
		AccountManager.MobilephoneNum = mobile;
		if (modify)
		{
			string text = PlayerPrefsManager.Instance.Get2144Account();
			string[] array = text.Split(new char[]
			{
				'|'
			});
			for (int i = 0; i < array.Length; i++)
			{
				string node = array[i];
				string[] fields = node.Split(new char[]
				{
					'#'
				});
				if (fields.Length == 2)
				{
					string strValue = XmlHelper.GetStrValue(node, 1);
					if (strValue == oldMobile)
					{
						// Replace swaps every occurrence of that text inside the entry string, not
						// only field 1.
						array[i] = node.Replace(XmlHelper.GetStrValue(node, 1), mobile);
					}
				}
			}
			text = string.Join("|", array);
			PlayerPrefsManager.Instance.Set2144AccountData(text);
		}
		else
		{
			string data = string.Format("{0}#{1}", 1, mobile);
			AccountManager.Insert2144AccountStr(data, ELoginWay.Mobile);
		}
	}

	public static void Add2144Account(string uid, string token, string accountStr)
	{
		// Account entries are stored as "2#account#uid#token"; field 1, the account name, is what
		// Insert2144AccountStr compares to drop duplicates.
		string data = string.Format("{0}#{1}#{2}#{3}", new object[]
		{
			2,
			accountStr,
			uid,
			token
		});
		AccountManager.Insert2144AccountStr(data, ELoginWay.Account);
		LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Bind2144NumSuccess, new object[0]);
	}

	/// <summary>
	/// Removes each entry whose field 1 equals the new entry's, drops the oldest when five remain,
	/// then appends and saves the login way. Example: stored A|B|C|D|E plus new F gives B|C|D|E|F;
	/// re-adding C to A|B|C|D|E gives A|B|D|E|C, moving it to the end. RemoveEmptyEntries keeps an
	/// empty store from yielding a blank entry.
	/// </summary>
	private static void Insert2144AccountStr(string data, ELoginWay way)
	{
		string text = PlayerPrefsManager.Instance.Get2144Account();
		List<string> list = new List<string>(text.Split(new char[]
		{
			'|'
		}, StringSplitOptions.RemoveEmptyEntries));
		// Walks backwards so RemoveAt does not shift entries not yet checked.
		for (int i = list.Count - 1; i >= 0; i--)
		{
			if (XmlHelper.GetStrValue(list[i], 1) == XmlHelper.GetStrValue(data, 1))
			{
				list.RemoveAt(i);
			}
		}
		if (list.Count == 5)
		{
			list.RemoveAt(0);
		}
		list.Add(data);
		Debuger.Log(XmlHelper.GetStrValue(list[list.Count - 1], 1));
		string accountInfo = string.Join("|", list.ToArray());
		PlayerPrefsManager.Instance.Set2144AccountData(accountInfo);
		PlayerPrefsManager.Instance.SetLoginWay(way);
	}

	/// <summary>
	/// A stored timestamp of 0 means no request yet and allows one; otherwise more than 60 seconds
	/// must have passed. Example: stored 1000 allows a request at server time 1061 but not at 1060.
	/// Types not listed are never limited.
	/// </summary>
	public bool CanRequestSms(MobileRequestCDType type)
	{
		if (type == MobileRequestCDType.Bind)
		{
			return PlayerPrefsManager.Instance.GetBindMobileTime() == 0L || CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetBindMobileTime() > 60L;
		}
		if (type == MobileRequestCDType.Login)
		{
			return PlayerPrefsManager.Instance.GetLoginMobileTime() == 0L || CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetLoginMobileTime() > 60L;
		}
		if (type == MobileRequestCDType.Modify_New)
		{
			return PlayerPrefsManager.Instance.GetChangeMobileTime1() == 0L || CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetChangeMobileTime1() > 60L;
		}
		if (type == MobileRequestCDType.Modify_Old)
		{
			return PlayerPrefsManager.Instance.GetChangeMobileTime2() == 0L || CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetChangeMobileTime2() > 60L;
		}
		return true;
	}

	/// <summary>
	/// Returns the seconds left in the 60-second cooldown for the type, or 0 once it has passed or
	/// for unlisted types. Example: stored 1000 and server time 1045 give 15. A stored 0 makes the
	/// elapsed time equal the server timestamp, so it returns 0.
	/// </summary>
	public long GetRequestTime(MobileRequestCDType type)
	{
		if (type == MobileRequestCDType.Bind)
		{
			long elapsed = CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetBindMobileTime();
			if (elapsed < 60L)
			{
				return 60L - elapsed;
			}
		}
		else if (type == MobileRequestCDType.Login)
		{
			long elapsed = CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetLoginMobileTime();
			if (elapsed < 60L)
			{
				return 60L - elapsed;
			}
		}
		else if (type == MobileRequestCDType.Modify_New)
		{
			long elapsed = CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetChangeMobileTime1();
			if (elapsed < 60L)
			{
				return 60L - elapsed;
			}
		}
		else if (type == MobileRequestCDType.Modify_Old)
		{
			long elapsed = CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetChangeMobileTime2();
			if (elapsed < 60L)
			{
				return 60L - elapsed;
			}
		}
		return 0L;
	}

	/// <summary>
	/// Same countdown with a 10-second window on the timestamp written by SetRefreshRoomList;
	/// stored 500 and server time 503 give 7.
	/// </summary>
	public long GetRefreshRoomList()
	{
		long elapsed = CommonHelper.ServerTimestamp - PlayerPrefsManager.Instance.GetRefreshRoomList();
		if (elapsed < 10L)
		{
			return 10L - elapsed;
		}
		return 0L;
	}

	public void SetRefreshRoomList()
	{
		PlayerPrefsManager.Instance.SetRefreshRoomList(CommonHelper.ServerTimestamp);
	}

	/// <summary>
	/// Stores the current server timestamp as the start of the cooldown for the given type; call it
	/// after a code request is sent.
	/// </summary>
	public void SetRequestTime(MobileRequestCDType type, long time)
	{
		if (type == MobileRequestCDType.Bind)
		{
			PlayerPrefsManager.Instance.SetBindMobileTime(CommonHelper.ServerTimestamp);
		}
		else if (type == MobileRequestCDType.Login)
		{
			PlayerPrefsManager.Instance.SetLoginMobileTime(CommonHelper.ServerTimestamp);
		}
		else if (type == MobileRequestCDType.Modify_New)
		{
			PlayerPrefsManager.Instance.SetChangeMobileTime1(CommonHelper.ServerTimestamp);
		}
		else if (type == MobileRequestCDType.Modify_Old)
		{
			PlayerPrefsManager.Instance.SetChangeMobileTime2(CommonHelper.ServerTimestamp);
		}
	}

	/// <summary>
	/// Replies are unicode-unescaped before parsing, and replies without a status key are ignored.
	/// A non-success status shows the message under key "0" and raises MobilPhoneHasBind with
	/// false. A success is used only when it carries smstoken and its uid equals this device's
	/// ClientUniqueUserId; otherwise nothing happens.
	/// </summary>
	public void GetMobileBindReqResponseStr(string jsonStr)
	{
		jsonStr = CommonHelper.ConvertUnicodeToChinese(jsonStr);
		Debuger.Log(jsonStr);
		Hashtable hashtable = MiniJsonExtensions.hashtableFromJson(jsonStr);
		if (hashtable != null && hashtable.ContainsKey("status"))
		{
			string text = hashtable["status"].ToString();
			if (text != "success")
			{
				Debuger.Log("jsonData    :" + hashtable["0"].ToString());
				PopUIManager.Instance.ShowDirectMask(hashtable["0"].ToString());
				LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.MobilPhoneHasBind, new object[]
				{
					false
				});
			}
			else if (text == "success" && hashtable.ContainsKey("smstoken") && hashtable["uid"].ToString() == GamePlayer.ClientUniqueUserId)
			{
				this.MsgBindMobiletoken = hashtable["smstoken"].ToString();
				this.MsgBindMobilenum = hashtable["mobile"].ToString();
				LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.MobilePhoneBindHttpResponse, new object[0]);
			}
		}
	}

	/// <summary>
	/// Static so it can run without an instance; on success the token and number go into the static
	/// login fields before the event is raised.
	/// </summary>
	public static void ResponseMobilephoneLogin(string jsonStr)
	{
		jsonStr = CommonHelper.ConvertUnicodeToChinese(jsonStr);
		Hashtable hashtable = MiniJsonExtensions.hashtableFromJson(jsonStr);
		Debuger.Log("jsonStr    :" + jsonStr);
		if (hashtable != null && hashtable.ContainsKey("status"))
		{
			string text = hashtable["status"].ToString();
			if (text == "success")
			{
				AccountManager.MsgLoginMobiletoken = hashtable["smstoken"].ToString();
				AccountManager.MsgLoginMobilenum = hashtable["mobile"].ToString();
				LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.MobilePhoneLoginHttpResponse, new object[0]);
			}
			else
			{
				PopUIManager.Instance.ShowDirectMask(hashtable["0"].ToString());
			}
		}
	}

	/// <summary>
	/// Token and number are stored before either event. The event depends on which number the code
	/// went to: the current MobilephoneNum raises MobilePhoneModifyHttpResponse1, and any other
	/// number raises MobilePhoneModifyHttpResponse2.
	/// </summary>
	public void ResponseMobilephoneModify(string jsonStr)
	{
		jsonStr = CommonHelper.ConvertUnicodeToChinese(jsonStr);
		Debuger.Log(jsonStr);
		Hashtable hashtable = MiniJsonExtensions.hashtableFromJson(jsonStr);
		if (hashtable != null && hashtable.ContainsKey("status"))
		{
			string text = hashtable["status"].ToString();
			if (text == "success")
			{
				string mobile = hashtable["mobile"].ToString();
				this.MsgChangeMobiletoken = hashtable["smstoken"].ToString();
				this.MsgChangeMobilenum = mobile;
				if (mobile == AccountManager.MobilephoneNum)
				{
					LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.MobilePhoneModifyHttpResponse1, new object[0]);
				}
				else
				{
					LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.MobilePhoneModifyHttpResponse2, new object[0]);
				}
			}
			else
			{
				PopUIManager.Instance.ShowDirectMask(hashtable["0"].ToString());
			}
		}
	}
}
