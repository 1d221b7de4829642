/*
 * Holds a room's settings as a protobuf-net message: roomName, an integer roomType, an integer
 * roomTime and a password, as fields 1 to 4.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"RoomInfo")]
	public class RoomInfo : IExtensible
	{
		private string _roomName = "";
		[ProtoMember(1, IsRequired = false, Name=@"roomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string roomName
		{
			get { return _roomName; }
			set { _roomName = value; }
		}
		/// <summary>
		/// roomType and roomTime are varint ints that default to 0 and are omitted when 0.
		/// </summary>
		private int _roomType = 0;
		[ProtoMember(2, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roomType
		{
			get { return _roomType; }
			set { _roomType = value; }
		}
		private int _roomTime = 0;
		[ProtoMember(3, IsRequired = false, Name=@"roomTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roomTime
		{
			get { return _roomTime; }
			set { _roomTime = value; }
		}
		/// <summary>
		/// password is a plain string field like roomName. An empty password equals the default and
		/// is left out, so a reader sees an empty string for both unset and empty.
		/// </summary>
		private string _password = "";
		[ProtoMember(4, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
