/*
 * Carries four optional strings (uid, token, userName, password) as a protobuf-net message. Each
 * one starts empty and has an empty DefaultValue, so protobuf-net leaves an empty value off the
 * wire, and a missing field reads back as empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"AccRegisterData")]
	public class AccRegisterData : IExtensible
	{
		private string _uid = "";
		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _token = "";
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		private string _userName = "";
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userName
		{
			get { return _userName; }
			set { _userName = value; }
		}
		private string _password = "";
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}
		/// <summary>
		/// Stores stream fields that this class has no member for, so serializing the object again
		/// keeps them. It is created only when protobuf-net asks with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
