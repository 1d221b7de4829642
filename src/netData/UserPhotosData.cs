/*
 * Declares UserPhotosData, which pairs a string uid with a repeated list of PhotoData messages
 * under tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"UserPhotosData")]
	public class UserPhotosData : IExtensible
	{
		private string _uid = "";
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private readonly List<PhotoData> _photoList = new List<PhotoData>();
		/// <summary>
		/// The list is readonly and never null; PhotoData entries are appended on read, each as its
		/// own embedded message.
		/// </summary>
		[ProtoMember(2, Name=@"photoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PhotoData> photoList { get { return _photoList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
