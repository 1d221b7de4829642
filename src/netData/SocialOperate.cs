/*
 * Declares SocialOperate, a contract with seven members: a string cid, two bools isConcern and
 * isBlack, and four ints cNum, fNum, eNum and bNum under tags 4 to 7. Each property is a bare
 * wrapper over its field, and no code here links the bools to the counts.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SocialOperate")]
	public class SocialOperate : IExtensible
	{
		private string _cid = "";
		[ProtoMember(1, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cid
		{
			get { return _cid; }
			set { _cid = value; }
		}
		private bool _isConcern = false;
		/// <summary>
		/// Only true is written for each bool. isConcern and isBlack are independent, so a message
		/// can carry both as true.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"isConcern", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isConcern
		{
			get { return _isConcern; }
			set { _isConcern = value; }
		}
		private bool _isBlack = false;
		[ProtoMember(3, IsRequired = false, Name=@"isBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isBlack
		{
			get { return _isBlack; }
			set { _isBlack = value; }
		}
		private int _cNum = 0;
		/// <summary>
		/// The four counts are TwosComplement varints: 300 takes two bytes, while -1 is
		/// sign-extended and takes ten.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"cNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cNum
		{
			get { return _cNum; }
			set { _cNum = value; }
		}
		private int _fNum = 0;
		[ProtoMember(5, IsRequired = false, Name=@"fNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int fNum
		{
			get { return _fNum; }
			set { _fNum = value; }
		}
		private int _eNum = 0;
		[ProtoMember(6, IsRequired = false, Name=@"eNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int eNum
		{
			get { return _eNum; }
			set { _eNum = value; }
		}
		private int _bNum = 0;
		[ProtoMember(7, IsRequired = false, Name=@"bNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bNum
		{
			get { return _bNum; }
			set { _bNum = value; }
		}

		/// <summary>
		/// Holds fields with undeclared tags so they survive a round trip; it is created only when
		/// asked for with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
