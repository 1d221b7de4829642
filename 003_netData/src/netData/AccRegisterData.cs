/*
 * Holds four protobuf string fields, numbered 1 to 4, for a registration message, each starting as
 * the empty string behind a plain get/set property. ProtocolSeralizer writes a field only when it
 * is neither null nor empty. An untouched object therefore encodes to no bytes apart from kept
 * extension data, and it reads back with every property still empty.
 */
using ProtoBuf;

namespace netData
{
    [ProtoContract(IgnoreListHandling = true)]
    public class AccRegisterData : IExtensible
    {
        private string _uid = "";
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _token = "";
        [ProtoMember(2, IsRequired = false, Name = @"token", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private string _userName = "";
        [ProtoMember(3, IsRequired = false, Name = @"userName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _password = "";
        [ProtoMember(4, IsRequired = false, Name = @"password", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Keeps fields that arrived with unknown numbers. Extensible.GetExtensionObject creates it
        /// on request only when createIfMissing is true, and the serializer writes its contents
        /// back out after the known fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
