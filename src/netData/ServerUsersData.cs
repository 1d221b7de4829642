/*
 * Pairs an integer sid with a repeated list of uid strings, as fields 1 and 2 of a protobuf-net
 * message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ServerUsersData")]
	public class ServerUsersData : IExtensible
	{
		private int _sid = 0;
		[ProtoMember(1, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sid
		{
			get { return _sid; }
			set { _sid = value; }
		}
		/// <summary>
		/// uidList is written as one length-prefixed entry per string, in list order. Duplicates
		/// are kept, and an empty list writes nothing.
		/// </summary>
		private readonly List<string> _uidList = new List<string>();
		[ProtoMember(2, Name=@"uidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> uidList { get { return _uidList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
