/*
 * Carries three optional values (sid, battleServerId and roomId) as a protobuf-net message. Each
 * is skipped on write while it still holds its initializer ("", 0 or 0L).
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleReturnData")]
	public class BattleReturnData : IExtensible
	{
		private string _sid = "";
		[ProtoMember(1, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sid
		{
			get { return _sid; }
			set { _sid = value; }
		}
		/// <summary>
		/// Because 0 is the default, a battleServerId of 0 cannot be told apart from an unset one
		/// after a round trip.
		/// </summary>
		private int _battleServerId = 0;
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"battleServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int battleServerId
		{
			get { return _battleServerId; }
			set { _battleServerId = value; }
		}
		/// <summary>
		/// roomId is a 64-bit varint, with 0L treated as absent in the same way.
		/// </summary>
		private long _roomId = 0L;
		[ProtoMember(3, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
