/*
 * Wraps a repeated list of RankData entries as field 1 of a protobuf-net message. The list is
 * created empty and filled in place, and entries go on the wire in list order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"RanksData")]
	public class RanksData : IExtensible
	{
		private readonly List<RankData> _rankList = new List<RankData>();
		[ProtoMember(1, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RankData> rankList { get { return _rankList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
