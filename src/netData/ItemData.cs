/*
 * Holds a long id, an int tempId, an int itemNum, a bool isEquip and two int time values under
 * tags 1 to 6 of a protobuf-net message. ItemsData nests it in its addList and updateList, and
 * every field is left off the wire while it is at its zero or false default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ItemData")]
	public class ItemData : IExtensible
	{
		/// <summary>
		/// id uses a long with TwosComplement, so it holds values beyond the int range. 0, the
		/// default, is omitted when serialized.
		/// </summary>
		private long _id = 0;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _tempId = 0;
		[ProtoMember(2, IsRequired = false, Name=@"tempId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tempId
		{
			get { return _tempId; }
			set { _tempId = value; }
		}
		private int _itemNum = 0;
		[ProtoMember(3, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemNum
		{
			get { return _itemNum; }
			set { _itemNum = value; }
		}
		private bool _isEquip = false;
		[ProtoMember(4, IsRequired = false, Name=@"isEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isEquip
		{
			get { return _isEquip; }
			set { _isEquip = value; }
		}
		/// <summary>
		/// createTime and useTime are ints, not longs, so they are limited to the int range. 0 is
		/// their default and is left out when encoding.
		/// </summary>
		private int _createTime = 0;
		[ProtoMember(5, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int createTime
		{
			get { return _createTime; }
			set { _createTime = value; }
		}
		private int _useTime = 0;
		[ProtoMember(6, IsRequired = false, Name=@"useTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int useTime
		{
			get { return _useTime; }
			set { _useTime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
