/*
 * Carries six strings, uid, token, smstoken, mobile, smsCode and key, as fields 1 to 6 of a
 * protobuf-net message. Each defaults to the empty string and is not written while empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SmsRegisterData")]
	public class SmsRegisterData : IExtensible
	{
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
		private string _smstoken = "";
		[ProtoMember(3, IsRequired = false, Name=@"smstoken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string smstoken
		{
			get { return _smstoken; }
			set { _smstoken = value; }
		}
		private string _mobile = "";
		[ProtoMember(4, IsRequired = false, Name=@"mobile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mobile
		{
			get { return _mobile; }
			set { _mobile = value; }
		}
		/// <summary>
		/// smsCode is a string, so a code with leading zeros keeps them exactly, which an integer
		/// field would not.
		/// </summary>
		private string _smsCode = "";
		[ProtoMember(5, IsRequired = false, Name=@"smsCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string smsCode
		{
			get { return _smsCode; }
			set { _smsCode = value; }
		}
		/// <summary>
		/// An empty key is omitted when written, so a receiver cannot tell an unsent key from an
		/// empty one.
		/// </summary>
		private string _key = "";
		[ProtoMember(6, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// Holds unknown fields so that a decoded message can be re-encoded without losing them.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
