/*
 * Sends two required int times, regTime and nowTime, with four repeated int lists as a
 * protobuf-net message. The lists are unpacked, so each element is written with its own field tag.
 * A list of 3 entries costs 3 tags plus 3 varints, and an empty list writes nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"SignsData")]
	public class SignsData : IExtensible
	{
		/// <summary>
		/// Because regTime and nowTime are required, they are written even when 0.
		/// </summary>
		private int _regTime;
		[ProtoMember(1, IsRequired = true, Name=@"regTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int regTime
		{
			get { return _regTime; }
			set { _regTime = value; }
		}
		private int _nowTime;
		[ProtoMember(2, IsRequired = true, Name=@"nowTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nowTime
		{
			get { return _nowTime; }
			set { _nowTime = value; }
		}
		/// <summary>
		/// The four lists are separate, and no code here keeps their lengths or contents in step.
		/// Decoding appends to each readonly list.
		/// </summary>
		private readonly List<int> _daylist = new List<int>();
		[ProtoMember(3, Name=@"daylist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> daylist { get { return _daylist; } }

		private readonly List<int> _getList = new List<int>();
		[ProtoMember(4, Name=@"getList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> getList { get { return _getList; } }

		private readonly List<int> _dayBeforelist = new List<int>();
		[ProtoMember(5, Name=@"dayBeforelist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> dayBeforelist { get { return _dayBeforelist; } }

		private readonly List<int> _getBeforeList = new List<int>();
		[ProtoMember(6, Name=@"getBeforeList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> getBeforeList { get { return _getBeforeList; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
