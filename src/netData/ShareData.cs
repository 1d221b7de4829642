/*
 * Holds five values as a protobuf-net message: the integers totleNum and dayNum, a long
 * refreshTime, and the integers clickShare and clickDown, as fields 1 to 5. Each defaults to 0 and
 * is left out when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"ShareData")]
	public class ShareData : IExtensible
	{
		private int _totleNum = 0;
		[ProtoMember(1, IsRequired = false, Name=@"totleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int totleNum
		{
			get { return _totleNum; }
			set { _totleNum = value; }
		}
		/// <summary>
		/// dayNum and totleNum are independent fields. This type neither resets dayNum nor compares
		/// it with refreshTime.
		/// </summary>
		private int _dayNum = 0;
		[ProtoMember(2, IsRequired = false, Name=@"dayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dayNum
		{
			get { return _dayNum; }
			set { _dayNum = value; }
		}
		/// <summary>
		/// refreshTime is a long, so values beyond the int range fit. This type attaches no unit to
		/// it, and 0 is its default and is not written.
		/// </summary>
		private long _refreshTime = 0;
		[ProtoMember(3, IsRequired = false, Name=@"refreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long refreshTime
		{
			get { return _refreshTime; }
			set { _refreshTime = value; }
		}
		/// <summary>
		/// clickShare and clickDown are ints with default 0 rather than bools, so any integer value
		/// is carried as set.
		/// </summary>
		private int _clickShare = 0;
		[ProtoMember(4, IsRequired = false, Name=@"clickShare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int clickShare
		{
			get { return _clickShare; }
			set { _clickShare = value; }
		}
		private int _clickDown = 0;
		[ProtoMember(5, IsRequired = false, Name=@"clickDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int clickDown
		{
			get { return _clickDown; }
			set { _clickDown = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
