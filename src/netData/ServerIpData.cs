/*
 * Describes an endpoint as a protobuf-net message: an ip string, an int port, a string sign, an
 * int udp and a url string, as fields 1 to 5, each defaulting to 0 or empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ServerIpData")]
	public class ServerIpData : IExtensible
	{
		private string _ip = "";
		[ProtoMember(1, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string ip
		{
			get { return _ip; }
			set { _ip = value; }
		}
		/// <summary>
		/// port is an int with no range limit in this type. Values above 65535 or below 0 are
		/// encoded as given, and a port of 0 is omitted like any default.
		/// </summary>
		private int _port = 0;
		[ProtoMember(2, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int port
		{
			get { return _port; }
			set { _port = value; }
		}
		/// <summary>
		/// sign is a string here, whereas ServerConnData carries sign as a long.
		/// </summary>
		private string _sign = "";
		[ProtoMember(3, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		/// <summary>
		/// udp is an integer, not a bool, so any value, including ones other than 0 and 1, is sent
		/// as set.
		/// </summary>
		private int _udp = 0;
		[ProtoMember(4, IsRequired = false, Name=@"udp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int udp
		{
			get { return _udp; }
			set { _udp = value; }
		}
		private string _url = "";
		[ProtoMember(5, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
