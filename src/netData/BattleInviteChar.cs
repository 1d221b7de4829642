/*
 * Describes one character in a battle invite as a protobuf-net message of three strings and five
 * integers. Defaults are not uniform: lv and dan default to 1 and sex to 2, while the rest default
 * to 0 or an empty string.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleInviteChar")]
	public class BattleInviteChar : IExtensible
	{
		private string _uid = "";
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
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
		/// The initializer and DefaultValue agree on 1, so a level of 1 is never sent and an absent
		/// field 3 reads back as 1, while a level of 0 is sent explicitly.
		/// </summary>
		private int _lv = 1;
		[ProtoMember(3, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _region = 0;
		[ProtoMember(4, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		private string _iconUrl = "";
		[ProtoMember(5, IsRequired = false, Name=@"iconUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string iconUrl
		{
			get { return _iconUrl; }
			set { _iconUrl = value; }
		}
		/// <summary>
		/// Defaults to 2, so a sex of 0 is written to the wire while 2 is left off; changing only
		/// one of the initializer and DefaultValue would make a missing field decode differently
		/// from what was sent.
		/// </summary>
		private int _sex = 2;
		[ProtoMember(6, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(2)]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private int _pos = 0;
		[ProtoMember(7, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private int _dan = 1;
		[ProtoMember(8, IsRequired = false, Name=@"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int dan
		{
			get { return _dan; }
			set { _dan = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
