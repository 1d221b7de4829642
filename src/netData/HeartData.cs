/*
 * Carries an int frame and two 64-bit time values, serverTime and clientTime, as varint fields 1
 * to 3. Each is omitted when zero, so an all-zero message serializes to no bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"HeartData")]
	public class HeartData : IExtensible
	{
		private int _frame = 0;
		[ProtoMember(1, IsRequired = false, Name=@"frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int frame
		{
			get { return _frame; }
			set { _frame = value; }
		}
		/// <summary>
		/// Both time members are longs written as varints, so their size grows with magnitude:
		/// 1,000,000 takes three bytes and the largest positive long takes nine. This class does no
		/// arithmetic between the two.
		/// </summary>
		private long _serverTime = 0;
		[ProtoMember(2, IsRequired = false, Name=@"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long serverTime
		{
			get { return _serverTime; }
			set { _serverTime = value; }
		}
		private long _clientTime = 0;
		[ProtoMember(3, IsRequired = false, Name=@"clientTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long clientTime
		{
			get { return _clientTime; }
			set { _clientTime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
