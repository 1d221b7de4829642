/*
 * Wraps a list of SociaData entries as repeated protobuf field 1. The list is created with the
 * object and cannot be replaced, so readers and callers fill that same instance.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
    [ProtoContract(IgnoreListHandling = true)]
    public class AddSociasData : IExtensible
    {
        private readonly System.Collections.Generic.List<SociaData> _addList = new System.Collections.Generic.List<SociaData>();
        [ProtoMember(1, DataFormat = DataFormat.Default)]
        public List<SociaData> addList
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
