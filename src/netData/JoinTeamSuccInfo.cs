/*
 * Carries a long roomId with a list of uid strings and a list of ServerUsersData under tags 1 to 3
 * of a protobuf-net message. Its list tags match OutRoomData's, but not InviteData's, which sit at
 * 3 and 4.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"JoinTeamSuccInfo")]
	public class JoinTeamSuccInfo : IExtensible
	{
		/// <summary>
		/// roomId is a long here, unlike the string roomId of InviteData. 0 is its default and is
		/// omitted on the wire.
		/// </summary>
		private long _roomId = 0;
		[ProtoMember(1, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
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
