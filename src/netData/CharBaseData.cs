/*
 * Holds a character's profile and career statistics as one protobuf-net message of 27 fields:
 * identity strings, integer stats and ranks, two bool flags, and two repeated lists of nested
 * giveUserData and ItemData messages. Each scalar equal to its default is omitted on write and
 * restored from its initializer on read, so a sparse profile stays small. Field numbers 14 to 18
 * carry maxLen, winNum, killNum, maxKill and maxCombo, the same five counters BattleData holds
 * under numbers 1 to 5, so copying between the two must map by name, not by number.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"CharBaseData")]
	public class CharBaseData : IExtensible
	{
		/// <summary>
		/// cid is field 1; an empty cid is the default and is left off the wire.
		/// </summary>
		private string _cid = "";
		[ProtoMember(1, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cid
		{
			get { return _cid; }
			set { _cid = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// sex defaults to 0 here but to 2 in BattleInviteChar, so code filling one from the other
		/// must copy the value, because relying on either default gives different results.
		/// </summary>
		private int _sex = 0;
		[ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		/// <summary>
		/// dan defaults to 1, so an absent field 4 reads as 1, while lv (field 5) reads as 0 when
		/// absent.
		/// </summary>
		private int _dan = 1;
		[ProtoMember(4, IsRequired = false, Name=@"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int dan
		{
			get { return _dan; }
			set { _dan = value; }
		}
		/// <summary>
		/// lv defaults to 0 here, unlike BattleInviteChar where it defaults to 1, so a level of 0
		/// is omitted on write.
		/// </summary>
		private int _lv = 0;
		[ProtoMember(5, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _score = 0;
		[ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private string _iconUrl = "";
		[ProtoMember(7, IsRequired = false, Name=@"iconUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string iconUrl
		{
			get { return _iconUrl; }
			set { _iconUrl = value; }
		}
		private int _charm = 0;
		[ProtoMember(8, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private string _sign = "";
		[ProtoMember(9, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		private int _fansNum = 0;
		[ProtoMember(10, IsRequired = false, Name=@"fansNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int fansNum
		{
			get { return _fansNum; }
			set { _fansNum = value; }
		}
		/// <summary>
		/// offTime holds whatever integer the sender stores; this class attaches no unit or clock
		/// to it.
		/// </summary>
		private int _offTime = 0;
		[ProtoMember(11, IsRequired = false, Name=@"offTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int offTime
		{
			get { return _offTime; }
			set { _offTime = value; }
		}
		/// <summary>
		/// Neither list has a setter, so protobuf-net appends decoded giveUserData and ItemData
		/// entries to the existing lists; deserializing into an instance that already holds items
		/// adds to them.
		/// </summary>
		private readonly List<giveUserData> _giveList = new List<giveUserData>();
		[ProtoMember(12, Name=@"giveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<giveUserData> giveList { get { return _giveList; } }
		private readonly List<ItemData> _itemList = new List<ItemData>();
		[ProtoMember(13, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemData> itemList { get { return _itemList; } }
		private int _maxLen = 0;
		[ProtoMember(14, IsRequired = false, Name=@"maxLen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxLen
		{
			get { return _maxLen; }
			set { _maxLen = value; }
		}
		private int _winNum = 0;
		[ProtoMember(15, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winNum
		{
			get { return _winNum; }
			set { _winNum = value; }
		}
		private int _killNum = 0;
		[ProtoMember(16, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}
		private int _maxKill = 0;
		[ProtoMember(17, IsRequired = false, Name=@"maxKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxKill
		{
			get { return _maxKill; }
			set { _maxKill = value; }
		}
		private int _maxCombo = 0;
		[ProtoMember(18, IsRequired = false, Name=@"maxCombo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxCombo
		{
			get { return _maxCombo; }
			set { _maxCombo = value; }
		}
		private int _danRank = 0;
		[ProtoMember(19, IsRequired = false, Name=@"danRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int danRank
		{
			get { return _danRank; }
			set { _danRank = value; }
		}
		/// <summary>
		/// maxScore and maxRank are stored apart from score and danRank, and nothing in this class
		/// keeps a maximum at or above its current value.
		/// </summary>
		private int _maxScore = 0;
		[ProtoMember(20, IsRequired = false, Name=@"maxScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxScore
		{
			get { return _maxScore; }
			set { _maxScore = value; }
		}
		private int _maxRank = 0;
		[ProtoMember(21, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}
		private int _region = 0;
		[ProtoMember(22, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		/// <summary>
		/// teamName defaults to empty, so a character with no team adds no bytes for field 23.
		/// </summary>
		private string _teamName = "";
		[ProtoMember(23, IsRequired = false, Name=@"teamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string teamName
		{
			get { return _teamName; }
			set { _teamName = value; }
		}
		/// <summary>
		/// Both flags are false by default and false values are not written, so a reader missing
		/// field 24 or 25 sees false.
		/// </summary>
		private bool _isConcern = false;
		[ProtoMember(24, IsRequired = false, Name=@"isConcern", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isConcern
		{
			get { return _isConcern; }
			set { _isConcern = value; }
		}
		private bool _isBlack = false;
		[ProtoMember(25, IsRequired = false, Name=@"isBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isBlack
		{
			get { return _isBlack; }
			set { _isBlack = value; }
		}
		/// <summary>
		/// regionRank and globalRank default to 0, so after decoding a rank of 0 cannot be told
		/// apart from an unset rank.
		/// </summary>
		private int _regionRank = 0;
		[ProtoMember(26, IsRequired = false, Name=@"regionRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int regionRank
		{
			get { return _regionRank; }
			set { _regionRank = value; }
		}
		private int _globalRank = 0;
		[ProtoMember(27, IsRequired = false, Name=@"globalRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int globalRank
		{
			get { return _globalRank; }
			set { _globalRank = value; }
		}

		/// <summary>
		/// Unknown field numbers from a newer peer are kept here and written back out, so a profile
		/// relayed through this class does not lose them.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
