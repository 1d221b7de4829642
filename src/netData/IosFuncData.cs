/*
 * Packs four bool flags, giftFunc, rankFunc, signFunc and adShowFunc, into a protobuf-net message
 * under tags 1 to 4. Each flag starts false, and false matches its DefaultValue, so only flags set
 * to true are written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"IosFuncData")]
	public class IosFuncData : IExtensible
	{
		/// <summary>
		/// A missing field decodes as false. A sender that omits a flag and one that sends false
		/// therefore look the same to the reader.
		/// </summary>
		private bool _giftFunc = false;
		[ProtoMember(1, IsRequired = false, Name=@"giftFunc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool giftFunc
		{
			get { return _giftFunc; }
			set { _giftFunc = value; }
		}
		private bool _rankFunc = false;
		[ProtoMember(2, IsRequired = false, Name=@"rankFunc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool rankFunc
		{
			get { return _rankFunc; }
			set { _rankFunc = value; }
		}
		private bool _signFunc = false;
		[ProtoMember(3, IsRequired = false, Name=@"signFunc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool signFunc
		{
			get { return _signFunc; }
			set { _signFunc = value; }
		}
		private bool _adShowFunc = false;
		[ProtoMember(4, IsRequired = false, Name=@"adShowFunc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool adShowFunc
		{
			get { return _adShowFunc; }
			set { _adShowFunc = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
