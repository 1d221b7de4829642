/*
 * Describes one character's result at the end of a battle as a protobuf-net message: an id string,
 * integer tallies, a flag and a repeated list of nested EnemyData messages. A scalar field equal
 * to its default is omitted when written and falls back to its initializer when missing on read,
 * so an empty message yields an empty id, zeros and false.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleEndCharData")]
	public class BattleEndCharData : IExtensible
	{
		/// <summary>
		/// An empty id is the default and is not written, so a reader cannot tell an empty id from
		/// a missing one.
		/// </summary>
		private string _id = "";
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _exp = 0;
		[ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private int _money = 0;
		[ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}
		private int _maxLen = 0;
		[ProtoMember(4, IsRequired = false, Name=@"maxLen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxLen
		{
			get { return _maxLen; }
			set { _maxLen = value; }
		}
		private int _killNum = 0;
		[ProtoMember(5, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}
		private int _maxCombo = 0;
		[ProtoMember(6, IsRequired = false, Name=@"maxCombo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxCombo
		{
			get { return _maxCombo; }
			set { _maxCombo = value; }
		}
		/// <summary>
		/// Encoded as a varint of 0 or 1; false is the default and is omitted.
		/// </summary>
		private bool _isFirst = false;
		[ProtoMember(7, IsRequired = false, Name=@"isFirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isFirst
		{
			get { return _isFirst; }
			set { _isFirst = value; }
		}
		/// <summary>
		/// Field 8 has no setter, so on read protobuf-net appends each decoded EnemyData to this
		/// list, which starts empty for each instance.
		/// </summary>
		private readonly List<EnemyData> _enemyList = new List<EnemyData>();
		[ProtoMember(8, Name=@"enemyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EnemyData> enemyList { get { return _enemyList; } }
		/// <summary>
		/// Fields are matched by number, so score and rank decode correctly whatever order they
		/// arrive in relative to the list.
		/// </summary>
		private int _score = 0;
		[ProtoMember(9, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _rank = 0;
		[ProtoMember(10, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
