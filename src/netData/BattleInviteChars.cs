/*
 * Wraps a repeated list of BattleInviteChar messages under field 1 so that the whole list travels
 * as one message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleInviteChars")]
	public class BattleInviteChars : IExtensible
	{
		/// <summary>
		/// The list has no setter, so decoding appends into it, and an empty list writes no bytes.
		/// </summary>
		private readonly List<BattleInviteChar> _charList = new List<BattleInviteChar>();
		[ProtoMember(1, Name=@"charList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleInviteChar> charList { get { return _charList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
