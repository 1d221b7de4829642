/*
 * Holds two ints, pos and tempId, as varint fields 1 and 2, each omitted when zero. An entry with
 * pos 0 therefore writes only tempId, and CharInitData carries these entries in its equipList.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"EquipData")]
	public class EquipData : IExtensible
	{
		private int _pos = 0;
		[ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private int _tempId = 0;
		[ProtoMember(2, IsRequired = false, Name=@"tempId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tempId
		{
			get { return _tempId; }
			set { _tempId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
