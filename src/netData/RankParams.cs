/*
 * Carries three integers, ftype, region and stype, as fields 1 to 3 of a protobuf-net message,
 * each defaulting to 0 and omitted when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"RankParams")]
	public class RankParams : IExtensible
	{
		/// <summary>
		/// Zero is both the initial value and the declared default, so a receiver cannot tell an
		/// explicit 0 from a missing ftype. The same holds for region and stype.
		/// </summary>
		private int _ftype = 0;
		[ProtoMember(1, IsRequired = false, Name=@"ftype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ftype
		{
			get { return _ftype; }
			set { _ftype = value; }
		}
		private int _region = 0;
		[ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		private int _stype = 0;
		[ProtoMember(3, IsRequired = false, Name=@"stype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stype
		{
			get { return _stype; }
			set { _stype = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
