/*
 * Carries a required name and an optional playerId as a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"CreateParamsData")]
	public class CreateParamsData : IExtensible
	{
		/// <summary>
		/// name has no initializer, so it is null until set.
		/// </summary>
		private string _name;
		[ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// playerId defaults to 0 and is left off the wire at that value, so 0 and an absent
		/// playerId decode the same.
		/// </summary>
		private int _playerId = 0;
		[ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
