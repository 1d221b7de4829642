/*
 * Carries a repeated list of longs under tag 1 of a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"LongDatas")]
	public class LongDatas : IExtensible
	{
		/// <summary>
		/// The list is read-only and never null. Decoding appends into it, and with no entries
		/// nothing is written.
		/// </summary>
		private readonly List<long> _datas = new List<long>();
		[ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> datas { get { return _datas; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
