/*
 * Carries a list of ints as repeated field 1 of a protobuf-net message. Unlike the read-only lists
 * of the other types here, this list can be replaced through its setter.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"IntListData")]
	public class IntListData : IExtensible
	{
		private List<int> _list = new List<int>();
		[ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> list
		{
			get { return _list; }
			set { _list = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
