/*
 * Describes one entry with three int members and a nested MapPointData, serialized by
 * protobuf-net. FoodsData carries a list of these entries.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"FoodData")]
	public class FoodData : IExtensible
	{
		private int _id = 0;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _color = 0;
		[ProtoMember(2, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int color
		{
			get { return _color; }
			set { _color = value; }
		}
		private int _length = 0;
		[ProtoMember(3, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int length
		{
			get { return _length; }
			set { _length = value; }
		}
		/// <summary>
		/// point is null until assigned and stays null when the field is absent on the wire, so
		/// readers must check it. The three ints above are omitted when zero and read back as 0.
		/// </summary>
		private MapPointData _point = null;
		[ProtoMember(4, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MapPointData point
		{
			get { return _point; }
			set { _point = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
