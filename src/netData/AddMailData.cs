/*
 * Describes a mail to add as a protobuf-net message. id and mode are required and always written,
 * four optional strings (sender, mailTitle, mailText, users) are skipped when empty, and awardList
 * carries zero or more AwardData entries.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"AddMailData")]
	public class AddMailData : IExtensible
	{
		private long _id;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// mode is required, so even a value of 0 is written.
		/// </summary>
		private int _mode;
		[ProtoMember(2, IsRequired = true, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
		private string _sender = "";
		[ProtoMember(3, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sender
		{
			get { return _sender; }
			set { _sender = value; }
		}
		private string _mailTitle = "";
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"mailTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string mailTitle
		{
			get { return _mailTitle; }
			set { _mailTitle = value; }
		}
		private string _mailText = "";
		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name=@"mailText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string mailText
		{
			get { return _mailText; }
			set { _mailText = value; }
		}
		/// <summary>
		/// users is a single string field, unlike awardList, which is repeated.
		/// </summary>
		private string _users = "";
		[ProtoMember(6, IsRequired = false, Name=@"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string users
		{
			get { return _users; }
			set { _users = value; }
		}
		/// <summary>
		/// Each AwardData is written in list order as its own length-delimited entry under field 7.
		/// Decoding appends to this readonly list, so the order is kept.
		/// </summary>
		private readonly List<AwardData> _awardList = new List<AwardData>();
		[ProtoMember(7, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AwardData> awardList { get { return _awardList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
