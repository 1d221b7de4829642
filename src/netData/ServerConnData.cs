/*
 * Pairs a long cid with a long sign as fields 1 and 2 of a protobuf-net message, both defaulting
 * to 0 and left out when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ServerConnData")]
	public class ServerConnData : IExtensible
	{
		private long _cid = 0;
		[ProtoMember(1, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long cid
		{
			get { return _cid; }
			set { _cid = value; }
		}
		/// <summary>
		/// sign is a 64-bit TwosComplement varint, so a negative sign takes ten bytes. A sign of 0
		/// is not sent and looks the same as a missing one.
		/// </summary>
		private long _sign = 0;
		[ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long sign
		{
			get { return _sign; }
			set { _sign = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
