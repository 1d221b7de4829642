/*
 * Holds data for one character in a battle as a protobuf-net message of eighteen fields. Only id
 * is required. Every other field has a DefaultValue equal to its initializer (0, 0L or an empty
 * string), so a new instance with only id set serializes to little more than that id, and each
 * omitted field reads back as its initializer. Nothing in this class ties the resource, name,
 * server, team and room values to one another.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleCharData")]
	public class BattleCharData : IExtensible
	{
		/// <summary>
		/// id is a required string with no initializer, so it is null until assigned. Because it is
		/// required, it is always written as field 1.
		/// </summary>
		private string _id;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The Res ints (fields 2 to 7) are varints. A value of 0 costs no bytes because it matches
		/// the default, while 300 takes one tag byte plus two value bytes.
		/// </summary>
		private int _headRes = 0;
		[ProtoMember(2, IsRequired = false, Name=@"headRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int headRes
		{
			get { return _headRes; }
			set { _headRes = value; }
		}
		private int _lightRes = 0;
		[ProtoMember(3, IsRequired = false, Name=@"lightRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lightRes
		{
			get { return _lightRes; }
			set { _lightRes = value; }
		}
		private int _tipRes = 0;
		[ProtoMember(4, IsRequired = false, Name=@"tipRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tipRes
		{
			get { return _tipRes; }
			set { _tipRes = value; }
		}
		private int _bodyRes = 0;
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"bodyRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bodyRes
		{
			get { return _bodyRes; }
			set { _bodyRes = value; }
		}
		private int _eyeRes = 0;
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"eyeRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int eyeRes
		{
			get { return _eyeRes; }
			set { _eyeRes = value; }
		}
		private int _ghostRes = 0;
		[ProtoMember(7, IsRequired = false, Name=@"ghostRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ghostRes
		{
			get { return _ghostRes; }
			set { _ghostRes = value; }
		}
		private string _name = "";
		[DefaultValue("")]
		[ProtoMember(8, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _resCode = "";
		[DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name=@"resCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string resCode
		{
			get { return _resCode; }
			set { _resCode = value; }
		}
		/// <summary>
		/// lv and sex are also varints, and a negative value such as -1 is written in ten bytes
		/// because TwosComplement does not zigzag-encode.
		/// </summary>
		private int _lv = 0;
		[ProtoMember(10, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _sex = 0;
		[DefaultValue(default(int))]
		[ProtoMember(11, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private int _serverId = 0;
		[ProtoMember(12, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}
		private string _sid = "";
		[DefaultValue("")]
		[ProtoMember(13, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sid
		{
			get { return _sid; }
			set { _sid = value; }
		}
		private int _region = 0;
		[ProtoMember(14, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		/// <summary>
		/// tagetUid keeps that spelling in both the property and its wire Name. Changing the Name
		/// string alters the generated schema, but the binary format matches on field number 15.
		/// </summary>
		private string _tagetUid = "";
		[ProtoMember(15, IsRequired = false, Name=@"tagetUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string tagetUid
		{
			get { return _tagetUid; }
			set { _tagetUid = value; }
		}
		private string _teamId = "";
		[DefaultValue("")]
		[ProtoMember(16, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}
		/// <summary>
		/// roomId is a long, as is BattleReturnData.roomId, so a room number from one message fits
		/// the other without narrowing.
		/// </summary>
		private long _roomId = 0L;
		[ProtoMember(17, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		/// <summary>
		/// score defaults to 0, so on the wire a zero score cannot be told apart from a score that
		/// was never set.
		/// </summary>
		private int _score = 0;
		[ProtoMember(18, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
