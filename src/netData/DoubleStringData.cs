/*
 * Pairs two strings as fields 1 and 2, each written as length-prefixed UTF-8. An empty key or
 * value counts as the default and is left off, so the reader gets "" back and cannot tell it from
 * an unset member.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"DoubleStringData")]
	public class DoubleStringData : IExtensible
	{
		private string _key = "";
		[ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		private string _value = "";
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string value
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
