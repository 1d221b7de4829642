/*
 * Wraps a repeated list of ActivityData entries so several activities travel in one message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ActivitysData")]
	public class ActivitysData : IExtensible
	{
		/// <summary>
		/// The list has no setter, so protobuf-net adds each decoded entry to this existing list,
		/// and an empty list writes nothing for field 1.
		/// </summary>
		private readonly List<ActivityData> _addList = new List<ActivityData>();
		[ProtoMember(1, Name=@"addList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ActivityData> addList { get { return _addList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
