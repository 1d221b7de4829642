/*
 * Wraps a single bool in a protobuf-net message; false is the default, so a false value encodes as
 * an empty message and an empty message decodes as false.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BoolData")]
	public class BoolData : IExtensible
	{
		private bool _data = false;
		[ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool data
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
