/*
 * Wraps a list of ItemData entries as repeated protobuf field 1. The list exists from construction
 * and has no setter, so deserialization and callers add to that one instance.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
    [ProtoContract(IgnoreListHandling = true)]
    public class AddItemsData : IExtensible
    {
        private readonly System.Collections.Generic.List<ItemData> _addList = new System.Collections.Generic.List<ItemData>();
        [ProtoMember(1, DataFormat = DataFormat.Default)]
        public List<ItemData> addList
        {
            get { return _addList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
