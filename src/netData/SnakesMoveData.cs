/*
 * Declares SnakesMoveData, a contract that batches several other contracts into one message. It
 * holds five repeated lists (SnakeMoveData entries, int lists removeSnakes and removeFoods,
 * SnakeData entries and FoodData entries) plus an int serialId. Each nested object is written as
 * an embedded message under its list's tag, keeping its own defaults and tags.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SnakesMoveData")]
	public class SnakesMoveData : IExtensible
	{
		/// <summary>
		/// All five lists are readonly and start empty, so they are never null. Deserialization
		/// appends into them, and an empty list writes nothing.
		/// </summary>
		private readonly List<SnakeMoveData> _list = new List<SnakeMoveData>();
		[ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SnakeMoveData> list { get { return _list; } }
		private readonly List<int> _removeSnakes = new List<int>();
		[ProtoMember(2, Name=@"removeSnakes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> removeSnakes { get { return _removeSnakes; } }
		private readonly List<int> _removeFoods = new List<int>();
		[ProtoMember(3, Name=@"removeFoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> removeFoods { get { return _removeFoods; } }
		private readonly List<SnakeData> _addSnakes = new List<SnakeData>();
		[ProtoMember(4, Name=@"addSnakes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SnakeData> addSnakes { get { return _addSnakes; } }
		private readonly List<FoodData> _addFoods = new List<FoodData>();
		[ProtoMember(5, Name=@"addFoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FoodData> addFoods { get { return _addFoods; } }
		private int _serialId = 0;
		/// <summary>
		/// A serialId of 0 is omitted, so a message with serialId 0 carries only its lists.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"serialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int serialId
		{
			get { return _serialId; }
			set { _serialId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
