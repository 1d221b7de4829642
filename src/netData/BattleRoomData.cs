/*
 * Describes one battle room as a protobuf-net message: id and name strings, capacity, occupancy,
 * type and time integers, a password flag, and an ip string with a port. A field equal to its
 * default is omitted, so a room with every field at its default serializes to an empty message and
 * decodes back to maxNum 50 and roomTime 10.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleRoomData")]
	public class BattleRoomData : IExtensible
	{
		private string _id = "";
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Defaults to 50 in both places, so a maxNum of 50 is not sent while a maxNum of 0 is, and
		/// a reader missing field 3 sees 50.
		/// </summary>
		private int _maxNum = 50;
		[ProtoMember(3, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(50)]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}
		private int _nowNum = 0;
		[ProtoMember(4, IsRequired = false, Name=@"nowNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nowNum
		{
			get { return _nowNum; }
			set { _nowNum = value; }
		}
		private int _roomType = 0;
		[ProtoMember(5, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roomType
		{
			get { return _roomType; }
			set { _roomType = value; }
		}
		/// <summary>
		/// roomTime works the same way with 10: a missing field 6 reads as 10, not 0.
		/// </summary>
		private int _roomTime = 10;
		[ProtoMember(6, IsRequired = false, Name=@"roomTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(10)]
		public int roomTime
		{
			get { return _roomTime; }
			set { _roomTime = value; }
		}
		/// <summary>
		/// This is a bool flag only; the message holds no password string.
		/// </summary>
		private bool _password = false;
		[ProtoMember(7, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool password
		{
			get { return _password; }
			set { _password = value; }
		}
		private string _ip = "";
		[ProtoMember(8, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string ip
		{
			get { return _ip; }
			set { _ip = value; }
		}
		/// <summary>
		/// port is an int with no range check here; 0 is the default and is not written.
		/// </summary>
		private int _port = 0;
		[ProtoMember(9, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int port
		{
			get { return _port; }
			set { _port = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
