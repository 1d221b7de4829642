/*
 * Pairs a long key with an int value under tags 1 and 2 of a protobuf-net message. These tags
 * match the key and value tags protobuf uses for map entries, and both fields are omitted while 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"LongIntData")]
	public class LongIntData : IExtensible
	{
		private long _key = 0;
		[ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// The property named value is read and written through _value. Inside the setter, value is
		/// the C# keyword for the incoming argument.
		/// </summary>
		private int _value = 0;
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
