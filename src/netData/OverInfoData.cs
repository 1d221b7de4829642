/*
 * Gathers a nested RoomCharInfoData myInfo, the ints exp, money and score, a list of
 * RoomCharInfoData in rankList, a list of OverEnemyInfoData in enemyList and a list of ints in
 * teamRank, all in one protobuf-net message under tags 1 to 7. The lists are read-only and start
 * empty, while myInfo starts null.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"OverInfoData")]
	public class OverInfoData : IExtensible
	{
		/// <summary>
		/// myInfo is the only nullable field. Null matches DefaultValue(null) and is not written,
		/// so a reader must check it before use.
		/// </summary>
		private RoomCharInfoData _myInfo = null;
		[ProtoMember(1, IsRequired = false, Name=@"myInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public RoomCharInfoData myInfo
		{
			get { return _myInfo; }
			set { _myInfo = value; }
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
		private readonly List<RoomCharInfoData> _rankList = new List<RoomCharInfoData>();
		[ProtoMember(4, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RoomCharInfoData> rankList { get { return _rankList; } }
		private readonly List<OverEnemyInfoData> _enemyList = new List<OverEnemyInfoData>();
		[ProtoMember(5, Name=@"enemyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<OverEnemyInfoData> enemyList { get { return _enemyList; } }
		/// <summary>
		/// teamRank is a list of plain ints, separate from rankList. Nothing here keeps their
		/// lengths in step.
		/// </summary>
		private readonly List<int> _teamRank = new List<int>();
		[ProtoMember(6, Name=@"teamRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> teamRank { get { return _teamRank; } }
		/// <summary>
		/// score sits at tag 7 after the lists. Decoding depends only on tag numbers, not on the
		/// order of fields in the class.
		/// </summary>
		private int _score = 0;
		[ProtoMember(7, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
