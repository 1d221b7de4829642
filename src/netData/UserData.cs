/*
 * Declares UserData, a protobuf-net contract with eleven members under tags 1 to 11: strings cid,
 * name and iconUrl; ints sex, lv, dan, region, offTime and killNum; and bools isInteract and
 * isNew. Each property wraps its field with no validation. Some names also appear in other
 * contracts here, such as killNum and isNew in SociaData and region in SnakeData. Each contract
 * numbers its own tags, though, so killNum is tag 9 here and tag 2 in SociaData.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"UserData")]
	public class UserData : IExtensible
	{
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
		private int _sex = 0;
		/// <summary>
		/// sex is a plain int with no range check; 0 is omitted and any other value, negative
		/// included, is written as is.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private int _lv = 0;
		[ProtoMember(4, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _dan = 0;
		[ProtoMember(5, IsRequired = false, Name=@"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dan
		{
			get { return _dan; }
			set { _dan = value; }
		}
		private int _region = 0;
		[ProtoMember(6, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		private int _offTime = 0;
		/// <summary>
		/// offTime is a 32-bit int passed through unchanged, and 0 is left off the wire.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"offTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int offTime
		{
			get { return _offTime; }
			set { _offTime = value; }
		}
		private bool _isInteract = false;
		/// <summary>
		/// false is omitted, so only a true isInteract adds bytes.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"isInteract", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isInteract
		{
			get { return _isInteract; }
			set { _isInteract = value; }
		}
		private int _killNum = 0;
		[ProtoMember(9, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}
		private string _iconUrl = "";
		/// <summary>
		/// iconUrl is carried as given, with no format check; "" is not written.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name=@"iconUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string iconUrl
		{
			get { return _iconUrl; }
			set { _iconUrl = value; }
		}
		private bool _isNew = false;
		[ProtoMember(11, IsRequired = false, Name=@"isNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isNew
		{
			get { return _isNew; }
			set { _isNew = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
