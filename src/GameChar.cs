/*
 * Holds the logged-in player's character state: profile, currency, ranking and match statistics
 * copied from server init data, plus the sub-managers for items, rooms, equipment, store, ranks,
 * map, mail, activities, photos, friends and chat. Init fills the fields and creates each manager
 * only while it is still null, so calling Init again refreshes the data but keeps the existing
 * manager objects. The On… and Recive… methods overwrite single fields as server updates arrive,
 * while UpdateGameChar merges partial updates. The AccountManager is held in a static field, so it
 * is shared by all GameChar instances and outlives any one of them.
 */
using System;
using System.Collections.Generic;

public class GameChar
{
	private string m_Uid;

	private string m_Cid;

	private string m_Name;

	private int m_Sex;

	private bool m_Area;

	private int m_Age;

	private int m_Vip;

	private int m_Type;

	private long m_Money;

	private int m_Gold;

	private int m_Dan;

	private int m_Score;

	private int m_Lv;

	private long m_Exp;

	private int m_Charm;

	private string m_IconUrl;

	private string m_Sign;

	private int m_Gives;

	private int m_OffTime;

	/// <summary>
	/// Replaced by reference in Init and OnReceiveUpdateGive, so it is the list object the server
	/// data carried.
	/// </summary>
	private List<netData.giveUserData> m_GivesList = new List<netData.giveUserData>();

	private int m_DanRank;

	private int m_KillNum;

	private int m_MaxCombo;

	private int m_MaxKill;

	private int m_MaxLen;

	private int m_MaxRank;

	private int m_MaxScore;

	private int m_WinNum;

	private int m_Region;

	private string m_TeamName;

	private int m_RegionRank;

	private int m_GlobalRank;

	private string m_ShareUrl;

	private string m_ShareLongUrl;

	private int m_AllShareGet;

	private int m_ShareGet;

	/// <summary>
	/// Filled from global config in Init, not from the character data.
	/// </summary>
	private int m_MaxPhotoLimit;

	private string m_Draw;

	private bool m_IsDraw;

	private ItemManager m_ItemManager;

	private GameRoom m_GameRoom;

	private EquipManager m_EquipManager;

	private StoreManager m_StoreManager;

	private RankManager m_RankManager;

	private BaiduMapManager m_BaiduMapManager;

	private MailManager m_MailManager;

	private ActivityManager m_ActivityManager;

	/// <summary>
	/// Static: one AccountManager shared by every GameChar instance, reinitialised with the mobile
	/// number on each Init.
	/// </summary>
	private static AccountManager m_AccountManager;

	private PlayerPhotosManger m_PlayerPhotosManager;

	private FriendManager m_FriendManager;

	private ChatManager m_ChatManager;

	public string Uid
	{
		get
		{
			return this.m_Uid;
		}
	}

	public string Cid
	{
		get
		{
			return this.m_Cid;
		}
	}

	public string Name
	{
		get
		{
			return this.m_Name;
		}
	}

	public int Sex
	{
		get
		{
			return this.m_Sex;
		}
	}

	public bool Area
	{
		get
		{
			return this.m_Area;
		}
	}

	public int Age
	{
		get
		{
			return this.m_Age;
		}
	}

	public int Vip
	{
		get
		{
			return this.m_Vip;
		}
	}

	public int Type
	{
		get
		{
			return this.m_Type;
		}
	}

	public long Money
	{
		get
		{
			return this.m_Money;
		}
	}

	public int Gold
	{
		get
		{
			return this.m_Gold;
		}
	}

	public int Dan
	{
		get
		{
			return this.m_Dan;
		}
	}

	public int Score
	{
		get
		{
			return this.m_Score;
		}
	}

	public int Lv
	{
		get
		{
			return this.m_Lv;
		}
	}

	public long Exp
	{
		get
		{
			return this.m_Exp;
		}
	}

	public int Charm
	{
		get
		{
			return this.m_Charm;
		}
	}

	public string IconUrl
	{
		get
		{
			return this.m_IconUrl;
		}
		set
		{
			this.m_IconUrl = value;
		}
	}

	public string Sign
	{
		get
		{
			return this.m_Sign;
		}
	}

	public int Gives
	{
		get
		{
			return this.m_Gives;
		}
	}

	public int OffTime
	{
		get
		{
			return this.m_OffTime;
		}
	}

	/// <summary>
	/// Returns the live list, so changes made by callers alter this character's state until Init or
	/// a give update replaces it.
	/// </summary>
	public List<netData.giveUserData> GivesList
	{
		get
		{
			return this.m_GivesList;
		}
	}

	public int DanRank
	{
		get
		{
			return this.m_DanRank;
		}
	}

	public int KillNum
	{
		get
		{
			return this.m_KillNum;
		}
	}

	public int MaxCombo
	{
		get
		{
			return this.m_MaxCombo;
		}
	}

	public int MaxKill
	{
		get
		{
			return this.m_MaxKill;
		}
	}

	public int MaxLen
	{
		get
		{
			return this.m_MaxLen;
		}
	}

	public int MaxRank
	{
		get
		{
			return this.m_MaxRank;
		}
	}

	public int MaxScore
	{
		get
		{
			return this.m_MaxScore;
		}
	}

	public int WinNum
	{
		get
		{
			return this.m_WinNum;
		}
	}

	public int Region
	{
		get
		{
			return this.m_Region;
		}
	}

	public string TeamName
	{
		get
		{
			return this.m_TeamName;
		}
	}

	public int RegionRank
	{
		get
		{
			return this.m_RegionRank;
		}
	}

	public int GlobalRank
	{
		get
		{
			return this.m_GlobalRank;
		}
	}

	public string ShareUrl
	{
		get
		{
			return this.m_ShareUrl;
		}
	}

	public string ShareLongUrl
	{
		get
		{
			return this.m_ShareLongUrl;
		}
	}

	public int AllShareGet
	{
		get
		{
			return this.m_AllShareGet;
		}
	}

	public int ShareGet
	{
		get
		{
			return this.m_ShareGet;
		}
	}

	public int MaxPhotoLimit
	{
		get
		{
			return this.m_MaxPhotoLimit;
		}
	}

	public string Draw
	{
		get
		{
			return this.m_Draw;
		}
	}

	public bool IsDraw
	{
		get
		{
			return this.m_IsDraw;
		}
	}

	public FriendManager GetFriendManager
	{
		get
		{
			return this.m_FriendManager;
		}
	}

	public ChatManager GetChatManager
	{
		get
		{
			return this.m_ChatManager;
		}
	}

	/// <summary>
	/// Copies server data into the fields, then sets up the managers. Managers that take data
	/// (items, photos, equipment, map) are re-initialised on every call, while the others are only
	/// constructed once. Must run before any manager accessor is used, since each returns null
	/// until then.
	/// </summary>
	public void Init(netData.CharInitData data)
	{
		this.m_Uid = data.uid;
		this.m_Cid = data.cid;
		this.m_Age = data.age;
		this.m_Name = data.name;
		this.m_Sex = data.sex;
		this.m_Vip = data.vip;
		this.m_Area = data.displayRegion;
		this.m_Type = data.type;
		this.m_Money = data.money;
		this.m_Gold = data.gold;
		this.m_Dan = data.dan;
		this.m_Score = data.score;
		this.m_Exp = data.exp;
		this.m_Lv = data.lv;
		this.m_Charm = data.charm;
		this.m_IconUrl = data.iconUrl;
		this.m_Sign = data.sign;
		this.m_Gives = data.gives;
		this.m_OffTime = data.offTime;
		this.m_GivesList = data.giveList;
		this.m_KillNum = data.killNum;
		this.m_MaxCombo = data.maxCombo;
		this.m_MaxKill = data.maxKill;
		this.m_MaxLen = data.maxLen;
		this.m_MaxRank = data.maxRank;
		this.m_MaxScore = data.maxScore;
		this.m_WinNum = data.winNum;
		this.m_Region = data.region;
		this.m_TeamName = data.teamName;
		// Share URLs come from one combined string; a malformed value leaves the previous URLs in
		// place.
		this.SetShareUrl(data.shareUrl);
		this.m_AllShareGet = data.shareTotNum;
		this.m_ShareGet = data.shareBayNum;
		this.m_MaxPhotoLimit = DataManager.Instance.GlobalDescContainer.GetMaxPhotoLimit();
		this.m_Draw = data.awardCode;
		this.m_IsDraw = data.openAward;
		if (this.m_ItemManager == null)
		{
			this.m_ItemManager = new ItemManager();
		}
		this.m_ItemManager.Init(data.itemList);
		if (this.m_GameRoom == null)
		{
			this.m_GameRoom = new GameRoom();
		}
		if (this.m_StoreManager == null)
		{
			this.m_StoreManager = new StoreManager();
		}
		if (this.m_RankManager == null)
		{
			this.m_RankManager = new RankManager();
		}
		if (this.m_MailManager == null)
		{
			this.m_MailManager = new MailManager();
		}
		if (this.m_EquipManager == null)
		{
			this.m_EquipManager = new EquipManager();
		}
		if (this.m_FriendManager == null)
		{
			this.m_FriendManager = new FriendManager();
		}
		if (this.m_ActivityManager == null)
		{
			this.m_ActivityManager = new ActivityManager();
		}
		// A later GameChar reuses the existing static AccountManager, but its MobilephoneNum is
		// still overwritten with this data's mobile.
		if (GameChar.m_AccountManager == null)
		{
			GameChar.m_AccountManager = new AccountManager();
		}
		GameChar.m_AccountManager.Init(data.mobile);
		if (this.m_ChatManager == null)
		{
			this.m_ChatManager = new ChatManager();
		}
		if (this.m_PlayerPhotosManager == null)
		{
			this.m_PlayerPhotosManager = new PlayerPhotosManger();
		}
		this.m_PlayerPhotosManager.Init(data.photoList);
		this.m_EquipManager.Init(data.equipList);
		// Location startup is tied to the first creation of the map manager, so it runs once per
		// GameChar and not on re-Init.
		if (this.m_BaiduMapManager == null)
		{
			this.m_BaiduMapManager = new BaiduMapManager();
			QTGameSdk.StartLocate();
		}
		this.m_BaiduMapManager.Init(data.region);
	}

	/// <summary>
	/// Expects "short||long" and accepts only exactly two non-empty pieces. Example: "a||b" sets
	/// ShareUrl to a and ShareLongUrl to b, while "a" or "a||b||c" leaves both unchanged.
	/// </summary>
	private void SetShareUrl(string urlContent)
	{
		Debuger.Log("###SetShareUrl : " + urlContent);
		string[] array = urlContent.Split(new string[]
		{
			"||"
		}, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < array.Length; i++)
		{
			Debuger.Log("share Url ===> " + array[i]);
		}
		if (array != null && array.Length == 2)
		{
			this.m_ShareUrl = array[0];
			this.m_ShareLongUrl = array[1];
		}
	}

	public ItemManager GetItemManager()
	{
		return this.m_ItemManager;
	}

	public GameRoom GetGameRoom()
	{
		return this.m_GameRoom;
	}

	public AccountManager GetAccountManager()
	{
		return GameChar.m_AccountManager;
	}

	public EquipManager GetEquipManager()
	{
		return this.m_EquipManager;
	}

	public StoreManager GetStoreManager()
	{
		return this.m_StoreManager;
	}

	public RankManager GetRankManager()
	{
		return this.m_RankManager;
	}

	public MailManager GetMailManager()
	{
		return this.m_MailManager;
	}

	public BaiduMapManager GetBaiduMapManager()
	{
		return this.m_BaiduMapManager;
	}

	public ActivityManager GetActivityManager()
	{
		return this.m_ActivityManager;
	}

	public PlayerPhotosManger GetPlayerPhotosManger()
	{
		return this.m_PlayerPhotosManager;
	}

	/// <summary>
	/// Unlike the other profile setters, this also shows a floating "ModifyComplete" notice.
	/// </summary>
	public void OnReceiveSignture(string sign)
	{
		this.m_Sign = sign;
		PopUIManager.Instance.ShowFloat("ModifyComplete", new object[0]);
	}

	public void OnChangeName(string name)
	{
		this.m_Name = name;
	}

	public void OnChangeSex(int sex)
	{
		this.m_Sex = sex;
	}

	public void OnChangeAge(int age)
	{
		this.m_Age = age;
	}

	/// <summary>
	/// Sets the give count, givers list, charm and three ranks together. DanRank, RegionRank and
	/// GlobalRank are set only here, not in Init, so they read 0 until the first give update.
	/// </summary>
	public void OnReceiveUpdateGive(netData.GiveData data)
	{
		this.m_Gives = data.gives;
		this.m_GivesList = data.givesList;
		this.m_Charm = data.charm;
		this.m_RegionRank = data.regionRank;
		this.m_GlobalRank = data.globalRank;
		this.m_DanRank = data.danRank;
	}

	public void OnGetShareUrl(string data)
	{
		this.SetShareUrl(data);
	}

	/// <summary>
	/// The pair's key goes to AllShareGet and its value to ShareGet, the same fields Init fills
	/// from shareTotNum and shareBayNum.
	/// </summary>
	public void OnChangeShareGet(netData.DoubleIntData data)
	{
		this.m_AllShareGet = data.key;
		this.m_ShareGet = data.value;
	}

	public void OnChangeShowArea(bool Bool)
	{
		this.m_Area = Bool;
	}

	/// <summary>
	/// Assigns the value directly, so callers pass the new balance, not a change.
	/// </summary>
	public void ReciveUpdateGold(int gold)
	{
		this.m_Gold = gold;
	}

	public void ReciveUpdateMoney(long money)
	{
		this.m_Money = money;
	}

	/// <summary>
	/// Zero means no change, so this path can't lower a field to 0. Example: lv 0, exp 500 and
	/// money 0 update only Exp, to 500.
	/// </summary>
	public void UpdateGameChar(netData.UpCharData data)
	{
		if (data.lv != 0)
		{
			this.m_Lv = data.lv;
		}
		if (data.exp != 0L)
		{
			this.m_Exp = data.exp;
		}
		if (data.money != 0L)
		{
			this.m_Money = data.money;
		}
		if (data.maxLen != 0)
		{
			this.m_MaxLen = data.maxLen;
		}
		if (data.killNum != 0)
		{
			this.m_KillNum = data.killNum;
		}
		if (data.maxKill != 0)
		{
			this.m_MaxKill = data.maxKill;
		}
		if (data.maxCombo != 0)
		{
			this.m_MaxCombo = data.maxCombo;
		}
		if (data.winNum != 0)
		{
			this.m_WinNum = data.winNum;
		}
		if (data.dan != 0)
		{
			this.m_Dan = data.dan;
		}
		if (data.score != 0)
		{
			this.m_Score = data.score;
		}
	}

	/// <summary>
	/// Asks the server only while either URL is missing; once both are set it does nothing.
	/// </summary>
	public void GetShareUrl()
	{
		if (string.IsNullOrEmpty(this.ShareUrl) || string.IsNullOrEmpty(this.ShareLongUrl))
		{
			NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqShareData(1);
		}
	}

	/// <summary>
	/// Replaces only the award code; IsDraw is set only by Init.
	/// </summary>
	public void UpdateDraw(string data)
	{
		this.m_Draw = data;
	}
}
