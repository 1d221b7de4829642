/*
 * Carries a uid string with a list of uid strings and a list of ServerUsersData under tags 1 to 3
 * of a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"OutRoomData")]
	public class OutRoomData : IExtensible
	{
		private string _uid = "";
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// Both lists are read-only and start empty. Tags 2 and 3 match JoinTeamSuccInfo's lists,
		/// while tag 1 here is a string rather than a long.
		/// </summary>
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
