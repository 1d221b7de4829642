/*
 * Declares SnakesRankData: an int myRank, a repeated list of SnakeRankData entries and an optional
 * MapPointData enemyPoint. This class and each list entry have separate myRank fields, written
 * independently.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SnakesRankData")]
	public class SnakesRankData : IExtensible
	{
		private int _myRank = 0;
		[ProtoMember(1, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}
		private readonly List<SnakeRankData> _list = new List<SnakeRankData>();
		[ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SnakeRankData> list { get { return _list; } }
		private MapPointData _enemyPoint = null;
		/// <summary>
		/// With a null default, enemyPoint stays null whenever tag 3 is missing from the message.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"enemyPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MapPointData enemyPoint
		{
			get { return _enemyPoint; }
			set { _enemyPoint = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
