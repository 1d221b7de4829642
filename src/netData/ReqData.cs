/*
 * Holds four values as a protobuf-net message: an integer reqType, a string named operator, and
 * two integers, value and value2. All of them default to zero or empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ReqData")]
	public class ReqData : IExtensible
	{
		private int _reqType = 0;
		[ProtoMember(1, IsRequired = false, Name=@"reqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reqType
		{
			get { return _reqType; }
			set { _reqType = value; }
		}
		private string _operator = "";
		[ProtoMember(2, IsRequired = false, Name=@"operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string @operator
		{
			get { return _operator; }
			set { _operator = value; }
		}
		/// <summary>
		/// value and value2 are TwosComplement varints. Zero for either one is dropped when writing
		/// and comes back as zero when reading, and a negative value takes ten bytes.
		/// </summary>
		private int _value = 0;
		[ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		private int _value2 = 0;
		[ProtoMember(4, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value2
		{
			get { return _value2; }
			set { _value2 = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
