/*
 * Carries six strings, mobile, smstoken, vcode, deviceId, pos and psp, under tags 1 to 6 of a
 * protobuf-net message. All start empty and match their DefaultValue, so only the fields a sender
 * fills in reach the wire.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"MobileParamsData")]
	public class MobileParamsData : IExtensible
	{
		private string _mobile = "";
		[ProtoMember(1, IsRequired = false, Name=@"mobile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mobile
		{
			get { return _mobile; }
			set { _mobile = value; }
		}
		private string _smstoken = "";
		[ProtoMember(2, IsRequired = false, Name=@"smstoken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string smstoken
		{
			get { return _smstoken; }
			set { _smstoken = value; }
		}
		private string _vcode = "";
		[ProtoMember(3, IsRequired = false, Name=@"vcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string vcode
		{
			get { return _vcode; }
			set { _vcode = value; }
		}
		/// <summary>
		/// deviceId and psp also appear in LoginParamsData, but at tags 7 and 3 there. The two
		/// messages therefore cannot be read as each other.
		/// </summary>
		private string _deviceId = "";
		[ProtoMember(4, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string deviceId
		{
			get { return _deviceId; }
			set { _deviceId = value; }
		}
		/// <summary>
		/// pos is a string, not a MapPointData, so any structure inside it is left to the code that
		/// sets it.
		/// </summary>
		private string _pos = "";
		[ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private string _psp = "";
		[ProtoMember(6, IsRequired = false, Name=@"psp", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
