/*
 * Groups two int counters, a list of giveUserData entries, a cid string and three int rank values
 * into one protobuf-net message. Every scalar defaults to zero or empty and is omitted when equal
 * to that default, so an untouched instance serializes to no bytes.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"GiveData")]
	public class GiveData : IExtensible
	{
		private int _charm = 0;
		[ProtoMember(1, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private int _gives = 0;
		[ProtoMember(2, IsRequired = false, Name=@"gives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gives
		{
			get { return _gives; }
			set { _gives = value; }
		}
		/// <summary>
		/// givesList holds the same element type as CharInitData.giveList but has a setter.
		/// Assigning a new list replaces the instance the serializer writes from and appends into.
		/// </summary>
		private List<giveUserData> _givesList = new List<giveUserData>();
		[ProtoMember(3, Name=@"givesList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<giveUserData> givesList
		{
			get { return _givesList; }
			set { _givesList = value; }
		}
		/// <summary>
		/// cid is field 4, between the list (3) and the rank members (5 to 7). Moving the
		/// declaration would not change the wire format, but changing the number would.
		/// </summary>
		private string _cid = "";
		[ProtoMember(4, IsRequired = false, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cid
		{
			get { return _cid; }
			set { _cid = value; }
		}
		private int _regionRank = 0;
		[ProtoMember(5, IsRequired = false, Name=@"regionRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int regionRank
		{
			get { return _regionRank; }
			set { _regionRank = value; }
		}
		private int _globalRank = 0;
		[ProtoMember(6, IsRequired = false, Name=@"globalRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int globalRank
		{
			get { return _globalRank; }
			set { _globalRank = value; }
		}
		private int _danRank = 0;
		[ProtoMember(7, IsRequired = false, Name=@"danRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int danRank
		{
			get { return _danRank; }
			set { _danRank = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
