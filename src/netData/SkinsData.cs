/*
 * Bundles three repeated fields into one protobuf-net message: ItemData updates, long values to
 * delete and EquipData records. Each list starts empty, is filled in place, and writes nothing
 * when empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SkinsData")]
	public class SkinsData : IExtensible
	{
		private readonly List<ItemData> _updateList = new List<ItemData>();
		[ProtoMember(1, Name=@"updateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemData> updateList { get { return _updateList; } }
		/// <summary>
		/// delList holds longs encoded as TwosComplement varints with one tag per element, because
		/// the field is not marked packed. Negative values cost ten bytes each.
		/// </summary>
		private readonly List<long> _delList = new List<long>();
		[ProtoMember(2, Name=@"delList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> delList { get { return _delList; } }
		private readonly List<EquipData> _equipList = new List<EquipData>();
		[ProtoMember(3, Name=@"equipList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EquipData> equipList { get { return _equipList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
