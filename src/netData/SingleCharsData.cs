/*
 * Wraps a repeated list of RobotData as field 1 of a protobuf-net message. The list is readonly,
 * created empty, and keeps entry order on the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SingleCharsData")]
	public class SingleCharsData : IExtensible
	{
		private readonly List<RobotData> _robotList = new List<RobotData>();
		[ProtoMember(1, Name=@"robotList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RobotData> robotList { get { return _robotList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
