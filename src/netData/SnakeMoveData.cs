/*
 * Declares the protobuf-net contract SnakeMoveData, with eight members under tags 1 to 8: four
 * ints (id, angle, toAngle, foodLength), a nested MapPointData, a repeated int list and two bools.
 * Values are returned exactly as set, and members left at their declared defaults are not written.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SnakeMoveData")]
	public class SnakeMoveData : IExtensible
	{
		private int _id = 0;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private MapPointData _headPoint = null;
		/// <summary>
		/// A message without tag 2 leaves headPoint null, so readers must handle a missing point.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"headPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MapPointData headPoint
		{
			get { return _headPoint; }
			set { _headPoint = value; }
		}
		private int _angle = 0;
		[ProtoMember(3, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int angle
		{
			get { return _angle; }
			set { _angle = value; }
		}
		private readonly List<int> _eatFoods = new List<int>();
		/// <summary>
		/// IsPacked is not set, so each int gets its own tag-4 key instead of sharing one packed
		/// block. Duplicates and order are kept, a negative entry costs ten bytes, and
		/// deserialization appends to the existing list.
		/// </summary>
		[ProtoMember(4, Name=@"eatFoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> eatFoods { get { return _eatFoods; } }
		private int _toAngle = 0;
		[ProtoMember(5, IsRequired = false, Name=@"toAngle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int toAngle
		{
			get { return _toAngle; }
			set { _toAngle = value; }
		}
		private bool _acceleration = false;
		/// <summary>
		/// false is the default and is omitted, so only true adds bytes on the wire; a receiver
		/// that finds no tag 6 sees false.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"acceleration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool acceleration
		{
			get { return _acceleration; }
			set { _acceleration = value; }
		}
		private int _foodLength = 0;
		[ProtoMember(7, IsRequired = false, Name=@"foodLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int foodLength
		{
			get { return _foodLength; }
			set { _foodLength = value; }
		}
		private bool _invincible = false;
		[ProtoMember(8, IsRequired = false, Name=@"invincible", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool invincible
		{
			get { return _invincible; }
			set { _invincible = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
