/*
 * Bundles a nested RoomInfo message with a repeated list of uid strings and a repeated list of
 * ServerUsersData messages, each under its own field number.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BroadcastRoomInfo")]
	public class BroadcastRoomInfo : IExtensible
	{
		/// <summary>
		/// The value is null by default and left off the wire when null; protobuf-net creates a
		/// RoomInfo only when field 1 is present, so readers must allow for null.
		/// </summary>
		private RoomInfo _info = null;
		[ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public RoomInfo info
		{
			get { return _info; }
			set { _info = value; }
		}
		private readonly List<string> _uidList = new List<string>();
		[ProtoMember(2, Name=@"uidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> uidList { get { return _uidList; } }
		private readonly List<ServerUsersData> _transferData = new List<ServerUsersData>();
		[ProtoMember(3, Name=@"transferData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ServerUsersData> transferData { get { return _transferData; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
