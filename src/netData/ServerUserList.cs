/*
 * Wraps a repeated list of ServerUsersData as field 1 of a protobuf-net message, so several sid
 * groups can travel in one payload. The list starts empty and is filled in place.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ServerUserList")]
	public class ServerUserList : IExtensible
	{
		private readonly List<ServerUsersData> _transferData = new List<ServerUsersData>();
		[ProtoMember(1, Name=@"transferData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ServerUsersData> transferData { get { return _transferData; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
