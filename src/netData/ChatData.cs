/*
 * Describes one chat message for protobuf-net: sender and target strings, a numeric kind, a raw
 * byte payload, a 64-bit time value and a few ints. Each member is omitted from the wire when it
 * equals its default. Two ints, type and msgType, default to 1 rather than 0, so a reader that
 * receives neither field still sees 1 for both.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ChatData")]
	public class ChatData : IExtensible
	{
		/// <summary>
		/// type writes nothing when it is 1, while a 0 is sent explicitly as a tag plus one zero
		/// byte. The initializer and DefaultValue(1) must change together, or an omitted 1 reads
		/// back as some other value.
		/// </summary>
		private int _type = 1;
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _uid = "";
		[ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _name = "";
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _faceUrl = "";
		[ProtoMember(4, IsRequired = false, Name=@"faceUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string faceUrl
		{
			get { return _faceUrl; }
			set { _faceUrl = value; }
		}
		private int _msgType = 1;
		[ProtoMember(5, IsRequired = false, Name=@"msgType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int msgType
		{
			get { return _msgType; }
			set { _msgType = value; }
		}
		/// <summary>
		/// msg is a length-delimited byte field with no default content. When it is absent on the
		/// wire the property stays null, so readers must check for null before using it. The
		/// (string)null cast gives the attribute constructor a null argument of a definite type.
		/// </summary>
		private byte[] _msg = null;
		[ProtoMember(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue((string)null)]
		public byte[] msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		/// <summary>
		/// atTime is a 64-bit varint whose size grows with magnitude. For example, 1,000,000 takes
		/// three bytes, while any negative value takes ten.
		/// </summary>
		private long _atTime = 0;
		[ProtoMember(7, IsRequired = false, Name=@"atTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long atTime
		{
			get { return _atTime; }
			set { _atTime = value; }
		}
		/// <summary>
		/// toUid and toName default to empty strings, so a message with no target carries neither
		/// field.
		/// </summary>
		private string _toUid = "";
		[ProtoMember(8, IsRequired = false, Name=@"toUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string toUid
		{
			get { return _toUid; }
			set { _toUid = value; }
		}
		private string _toName = "";
		[ProtoMember(9, IsRequired = false, Name=@"toName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string toName
		{
			get { return _toName; }
			set { _toName = value; }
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
		private int _sex = 0;
		[ProtoMember(12, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
