/*
 * Groups MailData entries in addList and updateList with long values in delList, using the same
 * three tags and shapes as the first three fields of ItemsData, but for MailData and without
 * isHorn.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"MailsData")]
	public class MailsData : IExtensible
	{
		private readonly List<MailData> _addList = new List<MailData>();
		[ProtoMember(1, Name=@"addList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MailData> addList { get { return _addList; } }
		private readonly List<MailData> _updateList = new List<MailData>();
		[ProtoMember(2, Name=@"updateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MailData> updateList { get { return _updateList; } }
		/// <summary>
		/// delList holds only longs, not full MailData objects. Each list is read-only and starts
		/// empty.
		/// </summary>
		private readonly List<long> _delList = new List<long>();
		[ProtoMember(3, Name=@"delList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> delList { get { return _delList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
