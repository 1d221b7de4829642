/*
 * Wraps a list of ChatRoomData as repeated field 1 so that several rooms travel in one message.
 * The list is created up front and has no setter, so it is never null, and deserialization appends
 * into it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ChatRoomsData")]
	public class ChatRoomsData : IExtensible
	{
		private readonly List<ChatRoomData> _roomList = new List<ChatRoomData>();
		[ProtoMember(1, Name=@"roomList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ChatRoomData> roomList { get { return _roomList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
