/*
 * Carries a result flag with uid, token and username as a protobuf-net message. All four fields
 * are required, so each is written even when false or empty.
 */
using System;
using ProtoBuf;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"BindAccData")]
	public class BindAccData : IExtensible
	{
		/// <summary>
		/// result is a bool written as a one-byte varint, 0 or 1.
		/// </summary>
		private bool _result;
		[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Unlike in AccRegisterData, these strings have no initializers, so a new instance holds
		/// null in uid, token and username until they are set.
		/// </summary>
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
		private string _username;
		[ProtoMember(4, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			get { return _username; }
			set { _username = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
