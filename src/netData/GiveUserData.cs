/*
 * Describes one user entry for protobuf-net, with cid, name and iconUrl strings and sex, charm and
 * lv ints. Each member is omitted when it equals "" or 0, and GiveUsersData carries a list of
 * these entries.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"GiveUserData")]
	public class GiveUserData : IExtensible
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
		[ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		/// <summary>
		/// iconUrl is stored as a plain string; this class does not check its format.
		/// </summary>
		private string _iconUrl = "";
		[ProtoMember(4, IsRequired = false, Name=@"iconUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string iconUrl
		{
			get { return _iconUrl; }
			set { _iconUrl = value; }
		}
		/// <summary>
		/// charm and lv are varint ints, so values up to 127 take one byte after the tag, two bytes
		/// in total. A negative value takes ten bytes plus the tag.
		/// </summary>
		private int _charm = 0;
		[ProtoMember(5, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private int _lv = 0;
		[ProtoMember(6, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
