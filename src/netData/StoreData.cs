/*
 * Declares StoreData, a protobuf-net contract with fourteen members: a long id, eleven ints, a
 * bool hot and a repeated ReqData list. The ints are tabType, itemId, num, order, currType, price,
 * discPrice, startTime, endTime, purchNum and purchRef. num is the only member whose default is
 * not zero or false. The class runs no checks, so nothing here relates price to discPrice or
 * startTime to endTime.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"StoreData")]
	public class StoreData : IExtensible
	{
		private long _id = 0;
		/// <summary>
		/// id is a 64-bit varint. Values up to 127 fit in one byte, and the full long range is
		/// accepted.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _tabType = 0;
		[ProtoMember(2, IsRequired = false, Name=@"tabType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tabType
		{
			get { return _tabType; }
			set { _tabType = value; }
		}
		private int _itemId = 0;
		[ProtoMember(3, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		private int _num = 1;
		/// <summary>
		/// The initializer 1 and DefaultValue(1) must stay equal. protobuf-net omits num when it is
		/// 1, and a receiver that finds no tag 4 keeps its initializer, which is also 1. If the
		/// initializer became 0 while DefaultValue stayed 1, a sent 1 would arrive as 0. A num of 0
		/// is written explicitly because it differs from the default.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(1)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _order = 0;
		[ProtoMember(5, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int order
		{
			get { return _order; }
			set { _order = value; }
		}
		private bool _hot = false;
		[ProtoMember(6, IsRequired = false, Name=@"hot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool hot
		{
			get { return _hot; }
			set { _hot = value; }
		}
		private int _currType = 0;
		[ProtoMember(7, IsRequired = false, Name=@"currType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currType
		{
			get { return _currType; }
			set { _currType = value; }
		}
		private int _price = 0;
		[ProtoMember(8, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		private int _discPrice = 0;
		[ProtoMember(9, IsRequired = false, Name=@"discPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int discPrice
		{
			get { return _discPrice; }
			set { _discPrice = value; }
		}
		private int _startTime = 0;
		/// <summary>
		/// startTime and endTime are 32-bit ints passed through unchanged. A value of 0 is not
		/// written, and decodes back to 0.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}
		private int _endTime = 0;
		[ProtoMember(11, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}
		private int _purchNum = 0;
		[ProtoMember(12, IsRequired = false, Name=@"purchNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int purchNum
		{
			get { return _purchNum; }
			set { _purchNum = value; }
		}
		private int _purchRef = 0;
		[ProtoMember(13, IsRequired = false, Name=@"purchRef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int purchRef
		{
			get { return _purchRef; }
			set { _purchRef = value; }
		}
		private readonly List<ReqData> _reqList = new List<ReqData>();
		/// <summary>
		/// readonly with no setter, so ReqData entries are appended to the existing list on read.
		/// An empty list writes nothing, and each entry becomes its own embedded message.
		/// </summary>
		[ProtoMember(14, Name=@"reqList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ReqData> reqList { get { return _reqList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
