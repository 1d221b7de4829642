/*
 * Holds seven values as a protobuf-net message: four strings, two byte arrays and a 64-bit
 * timestamp in fields 1 through 7. The strings start empty and the arrays start null. protobuf-net
 * skips any member still at its declared default when writing, so a receiver cannot tell an unset
 * member from one that holds its default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"PspParamsData")]
	public class PspParamsData : IExtensible
	{
		private string _pspUserName = "";
		[ProtoMember(1, IsRequired = false, Name=@"pspUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string pspUserName
		{
			get { return _pspUserName; }
			set { _pspUserName = value; }
		}
		private string _psp = "";
		[ProtoMember(2, IsRequired = false, Name=@"psp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string psp
		{
			get { return _psp; }
			set { _psp = value; }
		}
		private string _token = "";
		[ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		private string _publicKeyUrl = "";
		[ProtoMember(4, IsRequired = false, Name=@"publicKeyUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string publicKeyUrl
		{
			get { return _publicKeyUrl; }
			set { _publicKeyUrl = value; }
		}
		/// <summary>
		/// The setter stores the caller's array reference, so later changes to that array show up
		/// in what gets serialized. Null is the declared default and is not written.
		/// </summary>
		private byte[] _signature = null;
		[ProtoMember(5, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue((string)null)]
		public byte[] signature
		{
			get { return _signature; }
			set { _signature = value; }
		}
		private byte[] _salt = null;
		[ProtoMember(6, IsRequired = false, Name=@"salt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue((string)null)]
		public byte[] salt
		{
			get { return _salt; }
			set { _salt = value; }
		}
		/// <summary>
		/// TwosComplement writes the long as a plain varint, so small positive values take few
		/// bytes while any negative value takes ten. Zero is the default and is omitted.
		/// </summary>
		private long _timestamp = 0;
		[ProtoMember(7, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		/// <summary>
		/// Holds the unknown-field store that protobuf-net creates on demand when createIfMissing
		/// is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
