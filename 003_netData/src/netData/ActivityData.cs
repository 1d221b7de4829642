/*
 * Describes one activity entry as a protobuf message of thirteen numbered fields: a 64-bit id,
 * integer codes and times, a hot flag, and six strings that all start empty. ActivitysData carries
 * these entries in a list, and ProtocolSeralizer writes and reads them one field at a time.
 * Integers use plain varint encoding. Which zero or empty values reach the wire differs by field,
 * so even an untouched object produces some bytes.
 */
using ProtoBuf;

namespace netData
{
    [ProtoContract(IgnoreListHandling = true)]
    public class ActivityData : IExtensible
    {
        /// <summary>
        /// Leaves every field at its initializer. The serializer's Read calls this parameterless
        /// constructor to create an instance before it assigns the first decoded field.
        /// </summary>
        public ActivityData()
        {
        }

        private long _id;
        /// <summary>
        /// TwosComplement means a plain varint without zigzag, so a negative id takes ten bytes and
        /// a small positive one takes one or two. The serializer writes field 1 even when the id is
        /// 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _type = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// The serializer writes field 4 only when this is true, as the varint 1. A missing field
        /// reads back as false.
        /// </summary>
        private bool _hot = default(bool);
        [ProtoMember(4, IsRequired = false, Name = @"hot", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool hot
        {
            get { return _hot; }
            set { _hot = value; }
        }
        private int _order = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"order", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int order
        {
            get { return _order; }
            set { _order = value; }
        }
        private string _remarks = "";
        [ProtoMember(6, IsRequired = false, Name = @"remarks", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }

        /// <summary>
        /// Unlike the other strings here, the serializer writes field 7 whenever it is not null.
        /// The empty default therefore still costs two bytes on the wire: header 0x3A and length 0.
        /// </summary>
        private string _yqlUrl = "";
        [ProtoMember(7, IsRequired = false, Name = @"yqlUrl", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string yqlUrl
        {
            get { return _yqlUrl; }
            set { _yqlUrl = value; }
        }
        private string _yqlText = "";
        [ProtoMember(8, IsRequired = false, Name = @"yqlText", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string yqlText
        {
            get { return _yqlText; }
            set { _yqlText = value; }
        }
        private string _mxlUrl = "";
        [ProtoMember(9, IsRequired = false, Name = @"mxlUrl", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string mxlUrl
        {
            get { return _mxlUrl; }
            set { _mxlUrl = value; }
        }
        private string _mxlText = "";
        [ProtoMember(10, IsRequired = false, Name = @"mxlText", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string mxlText
        {
            get { return _mxlText; }
            set { _mxlText = value; }
        }
        /// <summary>
        /// The serializer writes field 11 on every call, zero included, and does the same for stime
        /// below. etime, by contrast, is skipped when zero.
        /// </summary>
        private int _jtype = default(int);
        [ProtoMember(11, IsRequired = false, Name = @"jtype", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int jtype
        {
            get { return _jtype; }
            set { _jtype = value; }
        }
        private int _stime = default(int);
        [ProtoMember(12, IsRequired = false, Name = @"stime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int stime
        {
            get { return _stime; }
            set { _stime = value; }
        }
        private int _etime = default(int);
        [ProtoMember(13, IsRequired = false, Name = @"etime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int etime
        {
            get { return _etime; }
            set { _etime = value; }
        }
        /// <summary>
        /// Stores fields with unknown numbers so they survive a read and write round trip. The
        /// serializer appends them after the thirteen known fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
