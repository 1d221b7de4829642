/*
 * Carries a byte payload with a key, a 64-bit time and a cid string as protobuf fields 1 to 4. The
 * serializer writes the bytes whenever they are non-null, even if empty. It writes time only when
 * non-zero and the two strings only when non-empty.
 */
using ProtoBuf;

namespace netData
{
    [ProtoContract(IgnoreListHandling = true)]
    public class ApcAdminData : IExtensible
    {
        /// <summary>
        /// Starts null. A decoded field 1 is appended onto the current array, so two occurrences of
        /// the field in one message end up joined into one array.
        /// </summary>
        private byte[] _bytes;
        [ProtoMember(1, IsRequired = false, Name = @"bytes", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null  )]
        public byte[] bytes
        {
            get { return _bytes; }
            set { _bytes = value; }
        }
        private string _key = "";
        [ProtoMember(2, IsRequired = false, Name = @"key", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private long _time = default(long);
        [ProtoMember(3, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _cid = "";
        [ProtoMember(4, IsRequired = false, Name = @"cid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
