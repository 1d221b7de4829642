/*
 * Pairs the strings cuid and roomId with a repeated list of BattleInviteChar entries under tags 1
 * to 3 of a protobuf-net message. Empty strings are the defaults and are not written.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"IntoGameBattleRoome")]
	public class IntoGameBattleRoome : IExtensible
	{
		private string _cuid = "";
		[ProtoMember(1, IsRequired = false, Name=@"cuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cuid
		{
			get { return _cuid; }
			set { _cuid = value; }
		}
		private string _roomId = "";
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		/// <summary>
		/// The list is read-only and created up front, so it is never null. Protobuf-net adds
		/// decoded entries into it, and callers fill it with Add rather than by assignment.
		/// </summary>
		private readonly List<BattleInviteChar> _charList = new List<BattleInviteChar>();
		[ProtoMember(3, Name=@"charList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleInviteChar> charList { get { return _charList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
