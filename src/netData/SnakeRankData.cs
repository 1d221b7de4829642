/*
 * Declares the protobuf-net contract SnakeRankData, with five members: the ints myRank, foodLength
 * and teamId, a string name and a nested MapPointData point. Nothing is computed; each property
 * simply wraps its field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SnakeRankData")]
	public class SnakeRankData : IExtensible
	{
		private int _myRank = 0;
		/// <summary>
		/// A myRank of 0 equals the default and is not written, so a receiver cannot tell rank 0
		/// from a missing rank.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _foodLength = 0;
		[ProtoMember(3, IsRequired = false, Name=@"foodLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int foodLength
		{
			get { return _foodLength; }
			set { _foodLength = value; }
		}
		private MapPointData _point = null;
		/// <summary>
		/// If tag 4 is absent, point stays null after deserialization.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MapPointData point
		{
			get { return _point; }
			set { _point = value; }
		}
		private int _teamId = 0;
		[ProtoMember(5, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
