/*
 * Pairs an int total with a list of GiveUserData entries. total is a separate field, and nothing
 * here ties it to the list's Count. The list has a setter, so callers may replace it, and
 * deserialization appends into whatever instance the getter returns.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"GiveUsersData")]
	public class GiveUsersData : IExtensible
	{
		private int _total = 0;
		[ProtoMember(1, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}
		private List<GiveUserData> _giveUserList = new List<GiveUserData>();
		[ProtoMember(2, Name=@"giveUserList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GiveUserData> giveUserList
		{
			get { return _giveUserList; }
			set { _giveUserList = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
