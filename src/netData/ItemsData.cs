/*
 * Groups three lists in one protobuf-net message: ItemData entries in addList and updateList, and
 * long values in delList. It also carries an int isHorn. The lists are read-only and start empty,
 * so a sender fills them in place, and an empty list writes nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ItemsData")]
	public class ItemsData : IExtensible
	{
		private readonly List<ItemData> _addList = new List<ItemData>();
		[ProtoMember(1, Name=@"addList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemData> addList { get { return _addList; } }
		private readonly List<ItemData> _updateList = new List<ItemData>();
		[ProtoMember(2, Name=@"updateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemData> updateList { get { return _updateList; } }
		private readonly List<long> _delList = new List<long>();
		[ProtoMember(3, Name=@"delList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> delList { get { return _delList; } }
		/// <summary>
		/// isHorn is an int, not a bool. 0 is its default and is omitted on the wire.
		/// </summary>
		private int _isHorn = 0;
		[ProtoMember(4, IsRequired = false, Name=@"isHorn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int isHorn
		{
			get { return _isHorn; }
			set { _isHorn = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
