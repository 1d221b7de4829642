/*
 * Holds a name and a string roomId under tags 1 and 2, the same leading fields and tags as
 * InviteData. An InviteData payload read as this type keeps its tags 3 and 4 in the extension
 * object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"InviteInfo")]
	public class InviteInfo : IExtensible
	{
		/// <summary>
		/// Empty strings match the DefaultValue attribute, so an unset name or roomId adds no bytes
		/// to the encoded message.
		/// </summary>
		private string _name = "";
		[ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _roomId = "";
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string roomId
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
