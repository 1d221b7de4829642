/*
 * Defines a protobuf-net message of three integers, each written under a fixed field number. A
 * field equal to its default is left off the wire, and a field missing on read keeps its
 * initializer value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"AwardData")]
	public class AwardData : IExtensible
	{
		private int _type = 0;
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _tempID = 0;
		[ProtoMember(2, IsRequired = false, Name=@"tempID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tempID
		{
			get { return _tempID; }
			set { _tempID = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue must both stay 1, because an award read without field 3
		/// then decodes as num 1, not 0.
		/// </summary>
		private int _num = 1;
		[ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
