/*
 * Carries a character's dan progress as a protobuf-net message of twelve integers and one bool
 * flag under field numbers 1 to 13. All integers default to 0 and the flag to false, so only
 * nonzero or true fields are written and any missing field decodes as zero or false. Counters such
 * as succNum, failNum, winNum and joinNum are independent fields, and this class derives none of
 * them from another.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"CharDanData")]
	public class CharDanData : IExtensible
	{
		/// <summary>
		/// year and order are plain ints with no range checks here; 0 is both the default and the
		/// value read when the field is absent.
		/// </summary>
		private int _year = 0;
		[ProtoMember(1, IsRequired = false, Name=@"year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int year
		{
			get { return _year; }
			set { _year = value; }
		}
		private int _order = 0;
		[ProtoMember(2, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int order
		{
			get { return _order; }
			set { _order = value; }
		}
		/// <summary>
		/// An isOpen of false is omitted on write, so it costs no bytes, and a message lacking
		/// field 3 reads as false.
		/// </summary>
		private bool _isOpen = false;
		[ProtoMember(3, IsRequired = false, Name=@"isOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isOpen
		{
			get { return _isOpen; }
			set { _isOpen = value; }
		}
		/// <summary>
		/// succNum and failNum are separate counts, and nothing here keeps them in step with
		/// joinNum.
		/// </summary>
		private int _succNum = 0;
		[ProtoMember(4, IsRequired = false, Name=@"succNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int succNum
		{
			get { return _succNum; }
			set { _succNum = value; }
		}
		private int _failNum = 0;
		[ProtoMember(5, IsRequired = false, Name=@"failNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int failNum
		{
			get { return _failNum; }
			set { _failNum = value; }
		}
		private int _winNum = 0;
		[ProtoMember(6, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winNum
		{
			get { return _winNum; }
			set { _winNum = value; }
		}
		private int _killNum = 0;
		[ProtoMember(7, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}
		private int _comboNum = 0;
		[ProtoMember(8, IsRequired = false, Name=@"comboNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int comboNum
		{
			get { return _comboNum; }
			set { _comboNum = value; }
		}
		private int _maxLen = 0;
		[ProtoMember(9, IsRequired = false, Name=@"maxLen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxLen
		{
			get { return _maxLen; }
			set { _maxLen = value; }
		}
		private int _score = 0;
		[ProtoMember(10, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _joinNum = 0;
		[ProtoMember(11, IsRequired = false, Name=@"joinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int joinNum
		{
			get { return _joinNum; }
			set { _joinNum = value; }
		}
		/// <summary>
		/// joinAward and winAward are integers like the counters, and the class attaches no meaning
		/// to them, so a value of 0 is indistinguishable from an unsent one.
		/// </summary>
		private int _joinAward = 0;
		[ProtoMember(12, IsRequired = false, Name=@"joinAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int joinAward
		{
			get { return _joinAward; }
			set { _joinAward = value; }
		}
		private int _winAward = 0;
		[ProtoMember(13, IsRequired = false, Name=@"winAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int winAward
		{
			get { return _winAward; }
			set { _winAward = value; }
		}

		/// <summary>
		/// Keeps fields with numbers outside 1 to 13 from a decoded message so that re-serializing
		/// preserves them; it stays null until protobuf-net needs it.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
