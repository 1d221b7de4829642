/*
 * Carries one photo's identifier and integer state as a protobuf-net message, with id in field 1
 * and state in field 2. Members still equal to their declared defaults are left out when
 * serialized.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"PhotoStateData")]
	public class PhotoStateData : IExtensible
	{
		private string _id = "";
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _state = 0;
		[ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		private IExtension extensionObject;
		/// <summary>
		/// Lets protobuf-net keep fields with unknown numbers, so data from a newer sender survives
		/// being read and written again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
