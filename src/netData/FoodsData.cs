/*
 * Carries a list of FoodData as repeated field 1. Unlike the getter-only lists elsewhere, this one
 * has a setter, so a caller can replace the whole instance; deserialization appends into the list
 * the getter returns.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
#pragma warning disable CS1591

	[Serializable, ProtoContract(Name=@"FoodsData")]
	public class FoodsData : IExtensible
	{
		private List<FoodData> _list = new List<FoodData>();
		[ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FoodData> list
		{
			get { return _list; }
			set { _list = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
#pragma warning restore CS1591
