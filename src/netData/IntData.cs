/*
 * Wraps one int as a protobuf-net message under tag 1, keeping any unknown fields it reads in an
 * extension object so they survive a round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"IntData")]
	public class IntData : IExtensible
	{
		private int _data = 0;
		/// <summary>
		/// A value of 0 equals the DefaultValue and is left off the wire. Under TwosComplement, a
		/// negative value costs ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int data
		{
			get { return _data; }
			set { _data = value; }
		}

		/// <summary>
		/// Extensible.GetExtensionObject creates this only when createIfMissing is true. It holds
		/// fields whose tags this class does not declare.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
