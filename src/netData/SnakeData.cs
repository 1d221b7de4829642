/*
 * Declares the protobuf-net message contract SnakeData, with fifteen members under tags 1 to 15.
 * Eleven of them are ints; the rest are a string, a bool, a nested MapPointData and a repeated
 * MapPointData list. Each property only wraps its field, with no validation, so any value,
 * including a negative int, is stored and sent as is. protobuf-net takes each tag and wire format
 * from ProtoMember and does not write a member whose value equals its DefaultValue. A receiver
 * therefore keeps the field initializer for anything sent at its default.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SnakeData")]
	public class SnakeData : IExtensible
	{
		private int _id = 0;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. A value of 100 takes one byte, but -1
		/// is sign-extended to 64 bits and takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		/// <summary>
		/// With DefaultValue "", an empty name is not written. A receiver that finds no tag 2 keeps
		/// the "" initializer, so an empty name and a missing one decode the same way.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _length = 0;
		[ProtoMember(3, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int length
		{
			get { return _length; }
			set { _length = value; }
		}
		private int _bodyRes = 0;
		[ProtoMember(4, IsRequired = false, Name=@"bodyRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bodyRes
		{
			get { return _bodyRes; }
			set { _bodyRes = value; }
		}
		private int _headRes = 0;
		[ProtoMember(5, IsRequired = false, Name=@"headRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int headRes
		{
			get { return _headRes; }
			set { _headRes = value; }
		}
		private int _lightRes = 0;
		[ProtoMember(6, IsRequired = false, Name=@"lightRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lightRes
		{
			get { return _lightRes; }
			set { _lightRes = value; }
		}
		private int _tipRes = 0;
		[ProtoMember(7, IsRequired = false, Name=@"tipRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tipRes
		{
			get { return _tipRes; }
			set { _tipRes = value; }
		}
		private MapPointData _headPoint = null;
		/// <summary>
		/// The initializer and DefaultValue are both null, so a message without tag 8 leaves
		/// headPoint null; readers must check for null before using it.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"headPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MapPointData headPoint
		{
			get { return _headPoint; }
			set { _headPoint = value; }
		}
		private int _angle = 0;
		[ProtoMember(9, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int angle
		{
			get { return _angle; }
			set { _angle = value; }
		}
		private readonly List<MapPointData> _roadMap = new List<MapPointData>();
		/// <summary>
		/// The list is readonly and has no setter, so deserialization adds items to the existing
		/// instance and callers change it in place. An empty list writes no bytes; each point is
		/// written as its own embedded message, in list order.
		/// </summary>
		[ProtoMember(10, Name=@"roadMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MapPointData> roadMap { get { return _roadMap; } }
		private bool _acceleration = false;
		[ProtoMember(11, IsRequired = false, Name=@"acceleration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool acceleration
		{
			get { return _acceleration; }
			set { _acceleration = value; }
		}
		private int _width = 0;
		[ProtoMember(12, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int width
		{
			get { return _width; }
			set { _width = value; }
		}
		private int _eyeRes = 0;
		[ProtoMember(13, IsRequired = false, Name=@"eyeRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int eyeRes
		{
			get { return _eyeRes; }
			set { _eyeRes = value; }
		}
		private int _ghostRes = 0;
		[ProtoMember(14, IsRequired = false, Name=@"ghostRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ghostRes
		{
			get { return _ghostRes; }
			set { _ghostRes = value; }
		}
		private int _region = 0;
		[ProtoMember(15, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}

		/// <summary>
		/// Starts null and is created only when GetExtensionObject is called with createIfMissing
		/// true. It holds fields whose tags this class does not declare, so they are written back
		/// out unchanged on re-serialization.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference, which
		/// is how protobuf-net calls it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
