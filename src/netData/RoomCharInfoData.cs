/*
 * Reports one character's in-room figures as a protobuf-net message. It holds rank, name, level,
 * sex, teamId, a cid string and a resCode string, plus counters for food length, maximum food
 * length, serial kills, total kills and times killed. All twelve members default to 0 or the empty
 * string and are left out of the encoding at those values. This type does not relate foodLength to
 * foodMaxLength, so any ordering between them comes from whoever fills the message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"RoomCharInfoData")]
	public class RoomCharInfoData : IExtensible
	{
		/// <summary>
		/// myRank is field 1 with default 0, so a rank of 0 is not sent and cannot be told apart
		/// from an absent rank.
		/// </summary>
		private int _myRank = 0;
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
		private int _lv = 0;
		[ProtoMember(4, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		/// <summary>
		/// serialKill and killTotal are separate counters in fields 5 and 6. This type does not
		/// derive either one from the other.
		/// </summary>
		private int _serialKill = 0;
		[ProtoMember(5, IsRequired = false, Name=@"serialKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int serialKill
		{
			get { return _serialKill; }
			set { _serialKill = value; }
		}
		private int _killTotal = 0;
		[ProtoMember(6, IsRequired = false, Name=@"killTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killTotal
		{
			get { return _killTotal; }
			set { _killTotal = value; }
		}
		private string _resCode = "";
		[ProtoMember(7, IsRequired = false, Name=@"resCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string resCode
		{
			get { return _resCode; }
			set { _resCode = value; }
		}
		private int _foodMaxLength = 0;
		[ProtoMember(8, IsRequired = false, Name=@"foodMaxLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int foodMaxLength
		{
			get { return _foodMaxLength; }
			set { _foodMaxLength = value; }
		}
		private int _sex = 0;
		[ProtoMember(9, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		/// <summary>
		/// killedTotal takes field 10, after resCode, foodMaxLength and sex, so the kill counters
		/// are not numbered next to each other. Decoding matches on field number, not on
		/// declaration order.
		/// </summary>
		private int _killedTotal = 0;
		[ProtoMember(10, IsRequired = false, Name=@"killedTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killedTotal
		{
			get { return _killedTotal; }
			set { _killedTotal = value; }
		}
		/// <summary>
		/// RoomData also carries a teamId, in its field 7. The two are independent values in
		/// separate messages.
		/// </summary>
		private int _teamId = 0;
		[ProtoMember(11, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}
		/// <summary>
		/// cid is a string here, while ServerConnData declares cid as a long, so the two need
		/// conversion to be assigned to each other.
		/// </summary>
		private string _cid = "";
		[ProtoMember(12, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cid
		{
			get { return _cid; }
			set { _cid = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
