/*
 * Bundles one nested BattleInviteChar with two repeated lists, one of strings and one of
 * ServerUsersData, into a single protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"EnterRoomData")]
	public class EnterRoomData : IExtensible
	{
		/// <summary>
		/// newChar is a nested message that is null unless assigned, and it stays null when absent
		/// on the wire, so readers must check it before use. The two lists below have no setter,
		/// are never null, and are appended to on deserialization.
		/// </summary>
		private BattleInviteChar _newChar = null;
		[ProtoMember(1, IsRequired = false, Name=@"newChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public BattleInviteChar newChar
		{
			get { return _newChar; }
			set { _newChar = value; }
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
