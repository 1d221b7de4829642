/*
 * Declares StoreDatas, which wraps a repeated list of StoreData messages under tag 1 and an int
 * nowTime under tag 2. Each StoreData is written as a separate embedded message, so per-entry
 * defaults such as num = 1 apply inside each one.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"StoreDatas")]
	public class StoreDatas : IExtensible
	{
		private readonly List<StoreData> _storeData = new List<StoreData>();
		[ProtoMember(1, Name=@"storeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StoreData> storeData { get { return _storeData; } }
		private int _nowTime = 0;
		/// <summary>
		/// A nowTime of 0 is omitted, and a receiver that finds no tag 2 keeps 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"nowTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nowTime
		{
			get { return _nowTime; }
			set { _nowTime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
