/*
 * Wraps one long as a protobuf-net message under tag 1, the 64-bit counterpart of IntData.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"LongData")]
	public class LongData : IExtensible
	{
		/// <summary>
		/// 0 matches the DefaultValue and is not written, so an empty payload decodes as 0.
		/// </summary>
		private long _data = 0;
		[ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long data
		{
			get { return _data; }
			set { _data = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
