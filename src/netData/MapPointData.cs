/*
 * Holds a pair of int coordinates, x and y, under tags 1 and 2 of a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"MapPointData")]
	public class MapPointData : IExtensible
	{
		/// <summary>
		/// A point at 0,0 serializes to zero bytes, since both values equal their default. A
		/// negative coordinate such as -1 takes ten bytes under TwosComplement.
		/// </summary>
		private int _x = 0;
		[ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		private int _y = 0;
		[ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
