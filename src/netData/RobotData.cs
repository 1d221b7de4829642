/*
 * Describes one robot as a protobuf-net message of twelve fields: an integer id, a name, sex, six
 * integer resource values, lv, region and a headUrl string. SingleCharsData carries a list of
 * these. Every member starts at 0 or the empty string, which are also the declared defaults. A
 * robot left entirely at defaults therefore writes no bytes, apart from any unknown fields it has
 * kept.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"RobotData")]
	public class RobotData : IExtensible
	{
		/// <summary>
		/// All field numbers here are 15 or below, so each tag fits in a single byte on the wire. A
		/// new field numbered 16 or higher would take a two-byte tag.
		/// </summary>
		private int _id = 0;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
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
		/// sex defaults to 0 for this type, so an unset sex reads back as 0, not the 2 used by
		/// RankData.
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
		/// The six members ending in Res are plain integers with no range applied by this type. Any
		/// int value is encoded as given, and a negative one costs ten bytes as a TwosComplement
		/// varint.
		/// </summary>
		private int _bodyRes = 0;
		[ProtoMember(4, IsRequired = false, Name=@"bodyRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bodyRes
		{
			get { return _bodyRes; }
			set { _bodyRes = value; }
		}
		private int _headRes = 0;
		[ProtoMember(5, IsRequired = false, Name=@"headRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int headRes
		{
			get { return _headRes; }
			set { _headRes = value; }
		}
		private int _lightRes = 0;
		[ProtoMember(6, IsRequired = false, Name=@"lightRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lightRes
		{
			get { return _lightRes; }
			set { _lightRes = value; }
		}
		private int _tipRes = 0;
		[ProtoMember(7, IsRequired = false, Name=@"tipRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tipRes
		{
			get { return _tipRes; }
			set { _tipRes = value; }
		}
		private int _eyeRes = 0;
		[ProtoMember(8, IsRequired = false, Name=@"eyeRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int eyeRes
		{
			get { return _eyeRes; }
			set { _eyeRes = value; }
		}
		private int _ghostRes = 0;
		[ProtoMember(9, IsRequired = false, Name=@"ghostRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ghostRes
		{
			get { return _ghostRes; }
			set { _ghostRes = value; }
		}
		private int _lv = 0;
		[ProtoMember(10, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _region = 0;
		[ProtoMember(11, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		/// <summary>
		/// headUrl is written as a UTF-8 string field. The empty string is its default and is not
		/// written.
		/// </summary>
		private string _headUrl = "";
		[ProtoMember(12, IsRequired = false, Name=@"headUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string headUrl
		{
			get { return _headUrl; }
			set { _headUrl = value; }
		}

		/// <summary>
		/// Keeps fields this type does not declare, so they are written back out unchanged.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
