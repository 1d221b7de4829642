/*
 * Describes a protobuf-net message with a list of UserData entries (tag 1) and four integer counts
 * (tags 2 to 5). The list property has no setter, so protobuf-net fills it by adding to the
 * instance created here. Fields it does not recognize are kept through the extension object, so
 * they survive a read and re-write.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"UsersData")]
	public class UsersData : IExtensible
	{
		/// <summary>
		/// Created here and never replaced, so a message never has a null list; an empty list
		/// writes no tag-1 entries.
		/// </summary>
		private readonly List<UserData> _userList = new List<UserData>();
		[ProtoMember(1, Name=@"userList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<UserData> userList { get { return _userList; } }
		private int _cNum = 0;
		/// <summary>
		/// TwosComplement writes a plain varint, so -1 takes ten bytes while small positive values
		/// take one. With DefaultValue 0 and IsRequired false, a zero is left out of the output and
		/// reads back as 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"cNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cNum
		{
			get { return _cNum; }
			set { _cNum = value; }
		}
		private int _fNum = 0;
		[ProtoMember(3, IsRequired = false, Name=@"fNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int fNum
		{
			get { return _fNum; }
			set { _fNum = value; }
		}
		private int _eNum = 0;
		[ProtoMember(4, IsRequired = false, Name=@"eNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int eNum
		{
			get { return _eNum; }
			set { _eNum = value; }
		}
		private int _bNum = 0;
		[ProtoMember(5, IsRequired = false, Name=@"bNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bNum
		{
			get { return _bNum; }
			set { _bNum = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
