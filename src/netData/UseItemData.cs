/*
 * Declares UseItemData, a contract with an int tempId, an int num and a string cid under tags 1 to
 * 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"UseItemData")]
	public class UseItemData : IExtensible
	{
		private int _tempId = 0;
		[ProtoMember(1, IsRequired = false, Name=@"tempId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tempId
		{
			get { return _tempId; }
			set { _tempId = value; }
		}
		private int _num = 0;
		/// <summary>
		/// Unlike StoreData.num, this num defaults to 0, so a num of 0 is omitted and a num of 1 is
		/// written explicitly.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private string _cid = "";
		/// <summary>
		/// An empty cid is not written, and a receiver that finds no tag 3 keeps "".
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cid
		{
			get { return _cid; }
			set { _cid = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
