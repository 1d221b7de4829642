/*
 * Pairs a required functionName with an optional byte payload plus isSucc, sign and zip as a
 * protobuf-net message. The optional fields are written only when they differ from their
 * initializers.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ApcData")]
	public class ApcData : IExtensible
	{
		/// <summary>
		/// functionName has no initializer, so it is null on a new instance until set. It is the
		/// only required field here.
		/// </summary>
		private string _functionName;
		[ProtoMember(1, IsRequired = true, Name=@"functionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string functionName
		{
			get { return _functionName; }
			set { _functionName = value; }
		}
		private byte[] _bytes = null;
		[ProtoMember(2, IsRequired = false, Name=@"bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue((string)null)]
		public byte[] bytes
		{
			get { return _bytes; }
			set { _bytes = value; }
		}
		/// <summary>
		/// isSucc starts true and its DefaultValue is true, so only false goes on the wire, and a
		/// message lacking field 3 reads back as true, not false.
		/// </summary>
		private bool _isSucc = true;
		[DefaultValue(true)]
		[ProtoMember(3, IsRequired = false, Name=@"isSucc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSucc
		{
			get { return _isSucc; }
			set { _isSucc = value; }
		}
		private string _sign = "";
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		private bool _zip = false;
		[DefaultValue(false)]
		[ProtoMember(5, IsRequired = false, Name=@"zip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool zip
		{
			get { return _zip; }
			set { _zip = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
