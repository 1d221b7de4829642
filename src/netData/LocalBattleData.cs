/*
 * Holds five int counters, maxLen, killNum, maxKill, maxCombo and winNum, as a flat protobuf-net
 * message under tags 1 to 5. None of them reference other types, and each is left off the wire
 * while it is 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"LocalBattleData")]
	public class LocalBattleData : IExtensible
	{
		/// <summary>
		/// TwosComplement encodes these as plain varints. A value such as 300 takes two bytes,
		/// while any negative value takes ten.
		/// </summary>
		private int _maxLen = 0;
		[ProtoMember(1, IsRequired = false, Name=@"maxLen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxLen
		{
			get { return _maxLen; }
			set { _maxLen = value; }
		}
		private int _killNum = 0;
		[ProtoMember(2, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}
		/// <summary>
		/// killNum and maxKill are separate fields. Nothing in this class keeps one at or above the
		/// other.
		/// </summary>
		private int _maxKill = 0;
		[ProtoMember(3, IsRequired = false, Name=@"maxKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxKill
		{
			get { return _maxKill; }
			set { _maxKill = value; }
		}
		private int _maxCombo = 0;
		[ProtoMember(4, IsRequired = false, Name=@"maxCombo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxCombo
		{
			get { return _maxCombo; }
			set { _maxCombo = value; }
		}
		private int _winNum = 0;
		[ProtoMember(5, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winNum
		{
			get { return _winNum; }
			set { _winNum = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
