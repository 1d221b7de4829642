/*
 * Holds a string id, a url string, an int state, int likes and browses counts, and two bool flags
 * isLike and isBrowse under tags 1 to 7 of a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"PhotoData")]
	public class PhotoData : IExtensible
	{
		private string _id = "";
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _url = "";
		[ProtoMember(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		/// <summary>
		/// state starts at 1 and its DefaultValue is also 1, so 1 is the value left off the wire,
		/// while 0 is written. The initializer and the attribute must stay equal, or a reader would
		/// fill an absent state with a value the sender never set.
		/// </summary>
		private int _state = 1;
		[ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int _likes = 0;
		[ProtoMember(4, IsRequired = false, Name=@"likes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int likes
		{
			get { return _likes; }
			set { _likes = value; }
		}
		private int _browses = 0;
		[ProtoMember(5, IsRequired = false, Name=@"browses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int browses
		{
			get { return _browses; }
			set { _browses = value; }
		}
		/// <summary>
		/// isLike and isBrowse are bools independent of the likes and browses counts. Nothing here
		/// keeps them consistent.
		/// </summary>
		private bool _isLike = false;
		[ProtoMember(6, IsRequired = false, Name=@"isLike", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isLike
		{
			get { return _isLike; }
			set { _isLike = value; }
		}
		private bool _isBrowse = false;
		[ProtoMember(7, IsRequired = false, Name=@"isBrowse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isBrowse
		{
			get { return _isBrowse; }
			set { _isBrowse = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
