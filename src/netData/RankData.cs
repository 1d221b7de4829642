/*
 * Describes one ranking entry as a protobuf-net message: integer rank, string cid and name,
 * integers dan, region, value and sex, and an iconUrl string. RanksData carries a list of these.
 * Most members default to zero or empty, but dan and sex have non-zero defaults, and those
 * defaults decide what is sent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"RankData")]
	public class RankData : IExtensible
	{
		private int _rank = 0;
		[ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private string _cid = "";
		[ProtoMember(2, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cid
		{
			get { return _cid; }
			set { _cid = value; }
		}
		private string _name = "";
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// dan starts at 1 and its DefaultValue is 1, so a dan of 1 is left out when writing, and a
		/// reader that finds no field 4 keeps 1. A dan of 0 is written explicitly. Both ends must
		/// share the default for an omitted field to mean the same thing.
		/// </summary>
		private int _dan = 1;
		[ProtoMember(4, IsRequired = false, Name=@"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int dan
		{
			get { return _dan; }
			set { _dan = value; }
		}
		private int _region = 0;
		[ProtoMember(5, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int region
		{
			get { return _region; }
			set { _region = value; }
		}
		private string _iconUrl = "";
		[ProtoMember(6, IsRequired = false, Name=@"iconUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string iconUrl
		{
			get { return _iconUrl; }
			set { _iconUrl = value; }
		}
		private int _value = 0;
		[ProtoMember(7, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		/// <summary>
		/// sex works like dan, with a default of 2: setting 2 writes nothing, while 0 is sent.
		/// RobotData and RoomCharInfoData declare sex with a default of 0, so an unset sex differs
		/// between those types and this one.
		/// </summary>
		private int _sex = 2;
		[ProtoMember(8, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(2)]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
