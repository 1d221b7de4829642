/*
 * Describes a mail to add as a protobuf message: an id, a mode code, sender, title, text and users
 * strings, and a list of AwardData entries as repeated field 7. ProtocolSeralizer writes id and
 * mode on every call, even at zero. It writes each string only when non-empty, and it writes one
 * length-delimited record per award.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace netData
{
    [ProtoContract(IgnoreListHandling = true)]
    public class AddMailData : IExtensible
    {
        private long _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _mode;
        [ProtoMember(2, IsRequired = false, Name = @"mode", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        private string _sender = "";
        [ProtoMember(3, IsRequired = false, Name = @"sender", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private string _mailTitle = "";
        [ProtoMember(4, IsRequired = false, Name = @"mailTitle", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string mailTitle
        {
            get { return _mailTitle; }
            set { _mailTitle = value; }
        }
        private string _mailText = "";
        [ProtoMember(5, IsRequired = false, Name = @"mailText", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string mailText
        {
            get { return _mailText; }
            set { _mailText = value; }
        }
        private string _users = "";
        [ProtoMember(6, IsRequired = false, Name = @"users", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string users
        {
            get { return _users; }
            set { _users = value; }
        }
        /// <summary>
        /// Read-only and created with the object. On read, decoded awards are appended here, so
        /// reading into an object that already has awards keeps the old ones in front of the new
        /// ones.
        /// </summary>
        private readonly System.Collections.Generic.List<AwardData> _awardList = new System.Collections.Generic.List<AwardData>();
        [ProtoMember(7, DataFormat = DataFormat.Default)]
        public List<AwardData> awardList
        {
            get { return _awardList; }
        }
        /// <summary>
        /// Keeps fields with unknown numbers; Extensible.GetExtensionObject creates the holder only
        /// when asked with createIfMissing true. The serializer writes these fields back after
        /// field 7.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
