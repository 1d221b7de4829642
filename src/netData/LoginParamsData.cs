/*
 * Carries seven strings, userName, password, psp, token, session, version and deviceId, plus an
 * int pspType, under tags 1 to 8 of one protobuf-net message. All strings start empty, matching
 * their DefaultValue, so any left unset add nothing to the payload. The first three tags match
 * LoginPspParamsData, so that message's bytes decode into this type with the later fields at their
 * defaults.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"LoginParamsData")]
	public class LoginParamsData : IExtensible
	{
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
		private string _token = "";
		[ProtoMember(4, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		private string _session = "";
		[ProtoMember(5, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string session
		{
			get { return _session; }
			set { _session = value; }
		}
		/// <summary>
		/// version travels as free-form text under tag 6. This class enforces no format on it.
		/// </summary>
		private string _version = "";
		[ProtoMember(6, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}
		private string _deviceId = "";
		[ProtoMember(7, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string deviceId
		{
			get { return _deviceId; }
			set { _deviceId = value; }
		}
		/// <summary>
		/// pspType is the only non-string field. 0 is its default and is omitted, so a reader
		/// cannot tell an explicit 0 from an absent field.
		/// </summary>
		private int _pspType = 0;
		[ProtoMember(8, IsRequired = false, Name=@"pspType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pspType
		{
			get { return _pspType; }
			set { _pspType = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
