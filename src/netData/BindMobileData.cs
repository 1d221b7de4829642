/*
 * Has the same shape as BindAccData, with mobile in place of username: a required result flag and
 * three required strings, all written by protobuf-net on every serialize.
 */
using System;
using ProtoBuf;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BindMobileData")]
	public class BindMobileData : IExtensible
	{
		private bool _result;
		[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _uid;
		[ProtoMember(2, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _token;
		[ProtoMember(3, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		/// <summary>
		/// mobile is a plain string, and its format is not checked here. Like uid and token, it
		/// starts null because it has no initializer.
		/// </summary>
		private string _mobile;
		[ProtoMember(4, IsRequired = true, Name=@"mobile", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
