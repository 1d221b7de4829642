/*
 * Declares StringListData, a contract with one repeated string list under tag 1. Order and
 * duplicates are kept, and each entry is written as its own length-delimited field.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"StringListData")]
	public class StringListData : IExtensible
	{
		private readonly List<string> _list = new List<string>();
		/// <summary>
		/// The list is readonly and never null; deserialization appends to it.
		/// </summary>
		[ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> list { get { return _list; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
