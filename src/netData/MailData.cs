/*
 * Holds a long id, the strings sender, mailTitle and mailText, a long mailTime, a bool mailRead,
 * an int mailAttach and a list of AwardData under tags 1 to 8 of a protobuf-net message. MailsData
 * nests it in its addList and updateList. Every scalar is left off the wire while at its empty,
 * zero or false default.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"MailData")]
	public class MailData : IExtensible
	{
		private long _id = 0;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _sender = "";
		[ProtoMember(2, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sender
		{
			get { return _sender; }
			set { _sender = value; }
		}
		private string _mailTitle = "";
		[ProtoMember(3, IsRequired = false, Name=@"mailTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mailTitle
		{
			get { return _mailTitle; }
			set { _mailTitle = value; }
		}
		/// <summary>
		/// mailTime is a long, while ItemData's time fields are ints. 0 is the default and is not
		/// written.
		/// </summary>
		private long _mailTime = 0;
		[ProtoMember(4, IsRequired = false, Name=@"mailTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long mailTime
		{
			get { return _mailTime; }
			set { _mailTime = value; }
		}
		private bool _mailRead = false;
		[ProtoMember(5, IsRequired = false, Name=@"mailRead", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool mailRead
		{
			get { return _mailRead; }
			set { _mailRead = value; }
		}
		/// <summary>
		/// mailAttach is an int separate from awardList. This class does not tie it to the list's
		/// count.
		/// </summary>
		private int _mailAttach = 0;
		[ProtoMember(6, IsRequired = false, Name=@"mailAttach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mailAttach
		{
			get { return _mailAttach; }
			set { _mailAttach = value; }
		}
		private string _mailText = "";
		[ProtoMember(7, IsRequired = false, Name=@"mailText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mailText
		{
			get { return _mailText; }
			set { _mailText = value; }
		}
		/// <summary>
		/// awardList is read-only and starts empty. Decoded AwardData entries are appended in
		/// place, and nothing is written when the list is empty.
		/// </summary>
		private readonly List<AwardData> _awardList = new List<AwardData>();
		[ProtoMember(8, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AwardData> awardList { get { return _awardList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
