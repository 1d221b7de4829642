/*
 * Describes one room entry for protobuf-net with two strings, two counts and an ip/port pair.
 * Every member is omitted when it equals its empty or zero default, and ChatRoomsData carries a
 * list of these entries.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ChatRoomData")]
	public class ChatRoomData : IExtensible
	{
		private string _sign = "";
		[ProtoMember(1, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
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
		/// maxNum and nowNum are independent ints; nothing in this class keeps nowNum at or below
		/// maxNum.
		/// </summary>
		private int _maxNum = 0;
		[ProtoMember(3, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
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
		/// <summary>
		/// ip is carried as a plain string and is not parsed or validated here.
		/// </summary>
		private string _ip = "";
		[ProtoMember(5, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string ip
		{
			get { return _ip; }
			set { _ip = value; }
		}
		/// <summary>
		/// port is a varint int: 8080 is below 16,384, so it takes two bytes after the tag. A zero
		/// is omitted and reads back as 0.
		/// </summary>
		private int _port = 0;
		[ProtoMember(6, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
