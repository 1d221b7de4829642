/*
 * Wraps a repeated list so many BattleEndCharData records travel as one message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BattleEndCharsData")]
	public class BattleEndCharsData : IExtensible
	{
		/// <summary>
		/// The list is readonly and has only a getter. Merging into an existing instance therefore
		/// appends to the entries already present instead of replacing them.
		/// </summary>
		private readonly List<BattleEndCharData> _dataList = new List<BattleEndCharData>();
		[ProtoMember(1, Name=@"dataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleEndCharData> dataList { get { return _dataList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
