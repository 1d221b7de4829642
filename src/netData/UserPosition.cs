/*
 * Declares UserPosition, a contract with an int region under tag 1 and two doubles, longitude and
 * latitude, under tags 2 and 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"UserPosition")]
	public class UserPosition : IExtensible
	{
		private int _region = 0;
		[ProtoMember(1, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		private double _longitude = 0;
		/// <summary>
		/// FixedSize writes each double as eight bytes whatever its value. 0.0 equals the default
		/// and is omitted, so a receiver cannot tell an explicit 0 from a missing coordinate.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(double))]
		public double longitude
		{
			get { return _longitude; }
			set { _longitude = value; }
		}
		private double _latitude = 0;
		[ProtoMember(3, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(double))]
		public double latitude
		{
			get { return _latitude; }
			set { _latitude = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
