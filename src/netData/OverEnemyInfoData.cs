/*
 * Holds a name, two int counts killedCnt and killCnt, an int sex and a resCode string under tags 1
 * to 5 of a protobuf-net message. OverInfoData nests a list of these in its enemyList.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"OverEnemyInfoData")]
	public class OverEnemyInfoData : IExtensible
	{
		private string _name = "";
		[ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// killedCnt and killCnt are separate tags 2 and 3. Swapping their tag numbers would
		/// silently swap the values for a reader built with the other order.
		/// </summary>
		private int _killedCnt = 0;
		[ProtoMember(2, IsRequired = false, Name=@"killedCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killedCnt
		{
			get { return _killedCnt; }
			set { _killedCnt = value; }
		}
		private int _killCnt = 0;
		[ProtoMember(3, IsRequired = false, Name=@"killCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killCnt
		{
			get { return _killCnt; }
			set { _killCnt = value; }
		}
		/// <summary>
		/// sex is an int with 0 as its default and omitted value. This class does not define what
		/// its values mean.
		/// </summary>
		private int _sex = 0;
		[ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private string _resCode = "";
		[ProtoMember(5, IsRequired = false, Name=@"resCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string resCode
		{
			get { return _resCode; }
			set { _resCode = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
