/*
 * Carries userName, password and psp strings under tags 1 to 3 of a protobuf-net message, the same
 * names and tags LoginParamsData uses for its first three fields. Each is an empty string by
 * default and is omitted when left empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"LoginPspParamsData")]
	public class LoginPspParamsData : IExtensible
	{
		/// <summary>
		/// If these tags changed, payloads would no longer decode the same way as LoginParamsData's
		/// first three fields.
		/// </summary>
		private string _userName = "";
		[ProtoMember(1, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string userName
		{
			get { return _userName; }
			set { _userName = value; }
		}
		private string _password = "";
		[ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}
		private string _psp = "";
		[ProtoMember(3, IsRequired = false, Name=@"psp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string psp
		{
			get { return _psp; }
			set { _psp = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
