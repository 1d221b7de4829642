/*
 * Carries one large player record for protobuf-net, made of 41 numbered fields of strings, ints,
 * longs and bools plus four repeated lists of other contract types. Each scalar has a private
 * backing field whose initializer matches its DefaultValue attribute. A value equal to that
 * default is left off the wire, and a reader that finds the field absent keeps the same
 * initializer value. The lists are read-only and created up front, so deserialization fills them
 * in place. Unrecognised field numbers are kept in the extension store and written back out when
 * the object is serialized again.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	/// <summary>
	/// The wire format identifies members only by their field numbers, not by the C# or contract
	/// names. Renumbering any member breaks compatibility with peers built from the old numbering,
	/// while renaming it does not.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CharInitData")]
	public class CharInitData : IExtensible
	{
		/// <summary>
		/// Strings are written as length-prefixed UTF-8. An empty uid counts as the default and is
		/// omitted entirely, so a reader cannot tell an empty value from one that was never set.
		/// </summary>
		private string _uid = "";
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _cid = "";
		[ProtoMember(2, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cid
		{
			get { return _cid; }
			set { _cid = value; }
		}
		private string _name = "";
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _sex = 0;
		/// <summary>
		/// TwosComplement stores the int as a plain varint. Values 0 to 127 take one byte after the
		/// tag, but any negative value is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private int _vip = 0;
		[ProtoMember(5, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vip
		{
			get { return _vip; }
			set { _vip = value; }
		}
		private int _type = 0;
		[ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// money and exp (field 11) are 64-bit, unlike gold and the other counters. Values above
		/// 2,147,483,647 fit here but would overflow the int members.
		/// </summary>
		private long _money = 0;
		[ProtoMember(7, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long money
		{
			get { return _money; }
			set { _money = value; }
		}
		private int _gold = 0;
		[ProtoMember(8, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		/// <summary>
		/// dan is the only int here whose default is 1 rather than 0. A dan of 1 writes nothing,
		/// while a dan of 0 writes a tag byte plus a one-byte zero. The initializer and the
		/// DefaultValue must change together; if only one changed, a value the writer skipped would
		/// come back as a different value on the reader.
		/// </summary>
		private int _dan = 1;
		[ProtoMember(9, IsRequired = false, Name=@"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int dan
		{
			get { return _dan; }
			set { _dan = value; }
		}
		private int _score = 0;
		[ProtoMember(10, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private long _exp = 0;
		[ProtoMember(11, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private int _lv = 0;
		[ProtoMember(12, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private string _iconUrl = "";
		[ProtoMember(13, IsRequired = false, Name=@"iconUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string iconUrl
		{
			get { return _iconUrl; }
			set { _iconUrl = value; }
		}
		private int _charm = 0;
		[ProtoMember(14, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private string _sign = "";
		[ProtoMember(15, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		/// <summary>
		/// From field 16 on, the tag no longer fits in one byte: (16 &lt;&lt; 3) | 0 = 128, which
		/// needs two varint bytes. Every non-default member from here down therefore costs one
		/// extra byte.
		/// </summary>
		private int _gives = 0;
		[ProtoMember(16, IsRequired = false, Name=@"gives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gives
		{
			get { return _gives; }
			set { _gives = value; }
		}
		/// <summary>
		/// offTime, like most counters here, is a 32-bit int, so it cannot hold values above
		/// 2,147,483,647.
		/// </summary>
		private int _offTime = 0;
		[ProtoMember(17, IsRequired = false, Name=@"offTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int offTime
		{
			get { return _offTime; }
			set { _offTime = value; }
		}
		/// <summary>
		/// The element type giveUserData is used as written. Entries are encoded one after another
		/// under field 18, and an empty list writes nothing. On read, protobuf-net appends each
		/// entry to this same instance, so merging into a reused object adds to what it already
		/// holds.
		/// </summary>
		private readonly List<giveUserData> _giveList = new List<giveUserData>();
		[ProtoMember(18, Name=@"giveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<giveUserData> giveList { get { return _giveList; } }
		/// <summary>
		/// Like giveList, itemList and equipList have no setter. Callers change their contents
		/// through Add or Clear and can never replace them with null.
		/// </summary>
		private readonly List<ItemData> _itemList = new List<ItemData>();
		[ProtoMember(19, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemData> itemList { get { return _itemList; } }
		private readonly List<EquipData> _equipList = new List<EquipData>();
		[ProtoMember(20, Name=@"equipList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EquipData> equipList { get { return _equipList; } }
		/// <summary>
		/// After the three lists, fields 21 to 36 resume the scalar members. protobuf-net writes
		/// members in ascending field-number order whatever their declaration order.
		/// </summary>
		private int _maxLen = 0;
		[ProtoMember(21, IsRequired = false, Name=@"maxLen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxLen
		{
			get { return _maxLen; }
			set { _maxLen = value; }
		}
		private int _winNum = 0;
		[ProtoMember(22, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winNum
		{
			get { return _winNum; }
			set { _winNum = value; }
		}
		private int _killNum = 0;
		[ProtoMember(23, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}
		private int _maxKill = 0;
		[ProtoMember(24, IsRequired = false, Name=@"maxKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxKill
		{
			get { return _maxKill; }
			set { _maxKill = value; }
		}
		private int _maxCombo = 0;
		[ProtoMember(25, IsRequired = false, Name=@"maxCombo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxCombo
		{
			get { return _maxCombo; }
			set { _maxCombo = value; }
		}
		private int _danRank = 0;
		[ProtoMember(26, IsRequired = false, Name=@"danRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int danRank
		{
			get { return _danRank; }
			set { _danRank = value; }
		}
		private int _maxScore = 0;
		[ProtoMember(27, IsRequired = false, Name=@"maxScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxScore
		{
			get { return _maxScore; }
			set { _maxScore = value; }
		}
		private int _maxRank = 0;
		[ProtoMember(28, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}
		private int _region = 0;
		[ProtoMember(29, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		private string _teamName = "";
		[ProtoMember(30, IsRequired = false, Name=@"teamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string teamName
		{
			get { return _teamName; }
			set { _teamName = value; }
		}
		private int _age = 0;
		[ProtoMember(31, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int age
		{
			get { return _age; }
			set { _age = value; }
		}
		/// <summary>
		/// displayRegion defaults to true, so only false reaches the wire. That costs a two-byte
		/// tag ((32 &lt;&lt; 3) | 0 = 256) plus one byte for the value. A missing field reads back
		/// as true, not as the usual bool default of false.
		/// </summary>
		private bool _displayRegion = true;
		[ProtoMember(32, IsRequired = false, Name=@"displayRegion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(true)]
		public bool displayRegion
		{
			get { return _displayRegion; }
			set { _displayRegion = value; }
		}
		/// <summary>
		/// mobile and shareUrl are ordinary strings; this class applies no format check to either.
		/// </summary>
		private string _mobile = "";
		[ProtoMember(33, IsRequired = false, Name=@"mobile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mobile
		{
			get { return _mobile; }
			set { _mobile = value; }
		}
		private string _shareUrl = "";
		[ProtoMember(34, IsRequired = false, Name=@"shareUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string shareUrl
		{
			get { return _shareUrl; }
			set { _shareUrl = value; }
		}
		private int _shareTotNum = 0;
		[ProtoMember(35, IsRequired = false, Name=@"shareTotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int shareTotNum
		{
			get { return _shareTotNum; }
			set { _shareTotNum = value; }
		}
		private int _shareBayNum = 0;
		[ProtoMember(36, IsRequired = false, Name=@"shareBayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int shareBayNum
		{
			get { return _shareBayNum; }
			set { _shareBayNum = value; }
		}
		/// <summary>
		/// photoList is repeated field 37 and, like the other lists, has no IsRequired or
		/// DefaultValue, because an empty repeated field is simply absent.
		/// </summary>
		private readonly List<PhotoData> _photoList = new List<PhotoData>();
		[ProtoMember(37, Name=@"photoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PhotoData> photoList { get { return _photoList; } }
		private int _horn = 0;
		[ProtoMember(38, IsRequired = false, Name=@"horn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int horn
		{
			get { return _horn; }
			set { _horn = value; }
		}
		private string _awardCode = "";
		[ProtoMember(39, IsRequired = false, Name=@"awardCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string awardCode
		{
			get { return _awardCode; }
			set { _awardCode = value; }
		}
		/// <summary>
		/// openAward and isFirstEnter default to false, so only true is written. A reader that sees
		/// neither field gets false for both.
		/// </summary>
		private bool _openAward = false;
		[ProtoMember(40, IsRequired = false, Name=@"openAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool openAward
		{
			get { return _openAward; }
			set { _openAward = value; }
		}
		private bool _isFirstEnter = false;
		[ProtoMember(41, IsRequired = false, Name=@"isFirstEnter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isFirstEnter
		{
			get { return _isFirstEnter; }
			set { _isFirstEnter = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this class does not declare. It stays null until protobuf-net
		/// meets such a field or asks for the store with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject returns the existing store, or creates one into
		/// extensionObject when createIfMissing is true and none exists. Otherwise it can return
		/// null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
