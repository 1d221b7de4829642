/*
 * Packs four strings, uid, token, usertype and mobile, into a protobuf-net message under field
 * numbers 1 to 4. Each defaults to the empty string, which is never written, so an empty value and
 * an unset field read back the same.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"QuickParamsData")]
	public class QuickParamsData : IExtensible
	{
		/// <summary>
		/// Field numbers, not property names, identify values on the wire. Renaming a property
		/// keeps encoded data readable, but renumbering it does not.
		/// </summary>
		private string _uid = "";
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _token = "";
		[ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		private string _usertype = "";
		[ProtoMember(3, IsRequired = false, Name=@"usertype", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string usertype
		{
			get { return _usertype; }
			set { _usertype = value; }
		}
		private string _mobile = "";
		[ProtoMember(4, IsRequired = false, Name=@"mobile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mobile
		{
			get { return _mobile; }
			set { _mobile = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
