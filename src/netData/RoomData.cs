/*
 * Describes a room as a protobuf-net message: a long id, an int tempId, a single SnakeData named
 * mySnake, lists of SnakeData and FoodData, an overTime integer and a teamId. The two lists are
 * readonly and filled in place. mySnake is a nested message that starts null.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"RoomData")]
	public class RoomData : IExtensible
	{
		private long _id = 0;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _tempId = 0;
		[ProtoMember(2, IsRequired = false, Name=@"tempId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tempId
		{
			get { return _tempId; }
			set { _tempId = value; }
		}
		/// <summary>
		/// mySnake starts null, and null is its declared default, so nothing is written until it is
		/// set. Code reading a message without field 3 has to handle null. Setting it does not add
		/// it to snakeList.
		/// </summary>
		private SnakeData _mySnake = null;
		[ProtoMember(3, IsRequired = false, Name=@"mySnake", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public SnakeData mySnake
		{
			get { return _mySnake; }
			set { _mySnake = value; }
		}
		/// <summary>
		/// snakeList and foodList are repeated fields. protobuf-net appends decoded entries to the
		/// existing list, so merging into an instance that already holds entries adds to them
		/// instead of replacing them.
		/// </summary>
		private readonly List<SnakeData> _snakeList = new List<SnakeData>();
		[ProtoMember(4, Name=@"snakeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SnakeData> snakeList { get { return _snakeList; } }
		private readonly List<FoodData> _foodList = new List<FoodData>();
		[ProtoMember(5, Name=@"foodList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FoodData> foodList { get { return _foodList; } }
		/// <summary>
		/// overTime is a plain int with default 0, and zero is not sent.
		/// </summary>
		private int _overTime = 0;
		[ProtoMember(6, IsRequired = false, Name=@"overTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int overTime
		{
			get { return _overTime; }
			set { _overTime = value; }
		}
		private int _teamId = 0;
		[ProtoMember(7, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
