/*
 * Wraps a repeated field of AwardData messages so that a whole list travels as one message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"AwardListData")]
	public class AwardListData : IExtensible
	{
		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds decoded items into this
		/// existing list; reading into a reused instance appends rather than replaces, and an empty
		/// list writes nothing.
		/// </summary>
		private readonly List<AwardData> _list = new List<AwardData>();
		[ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AwardData> list { get { return _list; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
