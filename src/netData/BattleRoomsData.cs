/*
 * Pairs an integer total with a repeated list of BattleRoomData messages.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleRoomsData")]
	public class BattleRoomsData : IExtensible
	{
		/// <summary>
		/// total is a separate field and is not computed from roomList.Count, so the two can
		/// differ.
		/// </summary>
		private int _total = 0;
		[ProtoMember(1, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}
		/// <summary>
		/// Decoding appends into this readonly list; the list itself is never replaced.
		/// </summary>
		private readonly List<BattleRoomData> _roomList = new List<BattleRoomData>();
		[ProtoMember(2, Name=@"roomList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleRoomData> roomList { get { return _roomList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
