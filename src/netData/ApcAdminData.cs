/*
 * Carries an opaque byte payload with a key string, a time value and a cid as a protobuf-net
 * message. Every field is optional and is left off the wire while it equals its initializer.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ApcAdminData")]
	public class ApcAdminData : IExtensible
	{
		/// <summary>
		/// _bytes starts null and its DefaultValue is null, so a payload that was never set is not
		/// written and reads back as null.
		/// </summary>
		private byte[] _bytes = null;
		[ProtoMember(1, IsRequired = false, Name=@"bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue((string)null)]
		public byte[] bytes
		{
			get { return _bytes; }
			set { _bytes = value; }
		}
		private string _key = "";
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// time is a 64-bit varint whose value 0 counts as absent, so it is skipped on write and
		/// restored as 0 on read.
		/// </summary>
		private long _time = 0L;
		[DefaultValue(default(long))]
		[ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		private string _cid = "";
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
