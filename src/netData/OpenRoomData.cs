/*
 * Pairs a uid string with a long roomId under tags 1 and 2 of a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"OpenRoomData")]
	public class OpenRoomData : IExtensible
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
		/// roomId is a long, as in JoinTeamSuccInfo, not a string as in InviteData and
		/// IntoGameBattleRoome. 0 is omitted on the wire.
		/// </summary>
		private long _roomId = 0;
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
