/*
 * Declares TeamRoomData, a contract that carries a repeated string teamList and a long roomId.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"TeamRoomData")]
	public class TeamRoomData : IExtensible
	{
		private readonly List<string> _teamList = new List<string>();
		/// <summary>
		/// teamList is readonly and appended to on read, keeping order and duplicates; an empty
		/// list writes nothing.
		/// </summary>
		[ProtoMember(1, Name=@"teamList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> teamList { get { return _teamList; } }
		private long _roomId = 0;
		/// <summary>
		/// roomId is a 64-bit varint, so values beyond int.MaxValue are carried without loss; a
		/// roomId of 0 is omitted.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
