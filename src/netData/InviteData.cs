/*
 * Carries a name, a string roomId, a list of uid strings and a list of ServerUsersData under tags
 * 1 to 4 of a protobuf-net message. Both lists are read-only and start empty, so they are filled
 * in place, and an empty list writes nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"InviteData")]
	public class InviteData : IExtensible
	{
		private string _name = "";
		[ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// roomId is a string here, while JoinTeamSuccInfo and OpenRoomData send it as a long.
		/// Values cannot move between these types without conversion.
		/// </summary>
		private string _roomId = "";
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		private readonly List<string> _uidList = new List<string>();
		[ProtoMember(3, Name=@"uidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> uidList { get { return _uidList; } }
		private readonly List<ServerUsersData> _transferData = new List<ServerUsersData>();
		[ProtoMember(4, Name=@"transferData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ServerUsersData> transferData { get { return _transferData; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
