/*
 * Wraps a list of ActivityData entries as repeated protobuf field 1. The list exists from
 * construction and has no setter, so deserialization and callers add to that one instance.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace netData

{
    [ProtoContract(IgnoreListHandling = true)]
    public class ActivitysData : IExtensible
    {
        private readonly System.Collections.Generic.List<ActivityData> _addList = new System.Collections.Generic.List<ActivityData>();
        [ProtoMember(1, DataFormat = DataFormat.Default)]
        public List<ActivityData> addList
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
