/*
 * Describes one activity as a protobuf-net message of thirteen numbered fields, which
 * ActivitysData collects into a list. Four fields (id, yqlUrl, jtype, stime) are marked required,
 * so they are always written. Each of the others has a DefaultValue equal to its initializer, so a
 * field still at that value is skipped on write and gets its initializer back on read.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ActivityData")]
	public class ActivityData : IExtensible
	{
		/// <summary>
		/// Field numbers 1 to 13 are each member's identity on the wire. Renumbering one breaks
		/// exchange with any peer built on the old numbers, while renaming only the property does
		/// not.
		/// </summary>
		private long _id;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// TwosComplement writes a plain varint, so small non-negative values take one or two
		/// bytes, but a negative int such as -1 sign-extends to ten bytes.
		/// </summary>
		private int _type = 0;
		[ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private bool _hot = false;
		[DefaultValue(false)]
		[ProtoMember(4, IsRequired = false, Name=@"hot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool hot
		{
			get { return _hot; }
			set { _hot = value; }
		}
		private int _order = 0;
		[ProtoMember(5, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int order
		{
			get { return _order; }
			set { _order = value; }
		}
		private string _remarks = "";
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name=@"remarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string remarks
		{
			get { return _remarks; }
			set { _remarks = value; }
		}
		/// <summary>
		/// Unlike the other strings, _yqlUrl has no initializer, so it stays null on a new instance
		/// until a caller or the deserializer sets it.
		/// </summary>
		private string _yqlUrl;
		[ProtoMember(7, IsRequired = true, Name=@"yqlUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string yqlUrl
		{
			get { return _yqlUrl; }
			set { _yqlUrl = value; }
		}
		private string _yqlText = "";
		[DefaultValue("")]
		[ProtoMember(8, IsRequired = false, Name=@"yqlText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string yqlText
		{
			get { return _yqlText; }
			set { _yqlText = value; }
		}
		private string _mxlUrl = "";
		[DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name=@"mxlUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string mxlUrl
		{
			get { return _mxlUrl; }
			set { _mxlUrl = value; }
		}
		private string _mxlText = "";
		[ProtoMember(10, IsRequired = false, Name=@"mxlText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mxlText
		{
			get { return _mxlText; }
			set { _mxlText = value; }
		}
		private int _jtype;
		[ProtoMember(11, IsRequired = true, Name=@"jtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int jtype
		{
			get { return _jtype; }
			set { _jtype = value; }
		}
		private int _stime;
		[ProtoMember(12, IsRequired = true, Name=@"stime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int stime
		{
			get { return _stime; }
			set { _stime = value; }
		}
		/// <summary>
		/// etime is optional while stime is required, so an etime of 0 is not written, and a
		/// message without it reads back as 0.
		/// </summary>
		private int _etime = 0;
		[ProtoMember(13, IsRequired = false, Name=@"etime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int etime
		{
			get { return _etime; }
			set { _etime = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
