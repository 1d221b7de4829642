/*
 * Groups photo changes into one protobuf-net message: PhotoData records to add, PhotoStateData
 * updates and string ids to delete, each a repeated field. The three lists are independent of one
 * another.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"PhotosData")]
	public class PhotosData : IExtensible
	{
		/// <summary>
		/// The lists are readonly and created up front, so callers append to them instead of
		/// assigning. protobuf-net fills them the same way when reading, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly List<PhotoData> _addList = new List<PhotoData>();
		[ProtoMember(1, Name=@"addList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PhotoData> addList { get { return _addList; } }
		private readonly List<PhotoStateData> _updateList = new List<PhotoStateData>();
		[ProtoMember(2, Name=@"updateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PhotoStateData> updateList { get { return _updateList; } }
		private readonly List<string> _delList = new List<string>();
		[ProtoMember(3, Name=@"delList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> delList { get { return _delList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
