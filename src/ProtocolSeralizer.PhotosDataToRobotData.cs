/*
 * Reads and writes a set of netData message types in the protocol buffers wire format, using
 * protobuf-net's ProtoReader and ProtoWriter as private static overloads on the partial
 * ProtocolSeralizer type model. Each Read overload loops over field headers until the reader
 * reports zero. It creates the target object on the first field it meets, assigns each known field
 * by number, and hands any unknown field to the object's extension data so a later Write can emit
 * it again. Each Write overload first rejects subclasses, then emits fields in ascending number,
 * skipping some when they hold a per-field default, and finally appends the stored extension data.
 * Nested messages in PhotosData and RanksData are framed with StartSubItem/EndSubItem tokens and
 * dispatched to the overload for the element type. The Read and Write overloads for one type must
 * agree on field numbers and wire types, or a round trip misreads values.
 */
#region Designer generated code
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using netData;
    public sealed partial class ProtocolSeralizer : TypeModel {
#region Read/Write methods
        /// <summary>
        /// Builds a PhotosData from the reader's current message; the nested overloads here are
        /// always called with null and get a new object back. Fields 1 and 2 are repeated nested
        /// messages and field 3 is a repeated string. Each is read by a do/while that keeps
        /// consuming while the next header carries the same field number.
        /// </summary>
        private static netData.PhotosData Read(netData.PhotosData  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
           // a positive result is the field number dispatched by the switch below.
           while ((num = source.ReadFieldHeader()) > 0)
            { List<PhotoData> field;
                List<PhotoStateData> stateField;
                List<System.String> stringField;
                SubItemToken token;
                switch (num)
                {
                     case 1:
                        // The object is created only when a field arrives, and NoteObject
                        // registers it with the reader before any of its fields are read.
                        if (instance == null) { PhotosData tmpInstance701; ProtoReader.NoteObject(tmpInstance701 = new PhotosData(), source); instance = tmpInstance701; }
                        {
                        field = instance.addList;
                        if(field == null) field = new List<netData.PhotoData>();
                        // The field number is saved so TryReadFieldHeader can test whether the
                        // next header continues this repeated field. For example, three adjacent
                        // field-1 entries are read in one pass, and a following field-2 header is
                        // left for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do 
                        { List<PhotoData> tmpInstance702 = field;
                            // Each element is a length-delimited sub-message: StartSubItem enters
                            // it, the PhotoData overload reads up to its end, and EndSubItem
                            // returns the reader to the outer message before the element is added.
                            token = ProtoReader.StartSubItem(source); PhotoData tmpInstance703 = Read((netData.PhotoData)null, source); ProtoReader.EndSubItem(token, source); tmpInstance702.Add(tmpInstance703);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        }
                        // continue jumps straight to the next header; only the default branch uses
                        // break, which leaves the switch but stays in the loop.
                        continue;
                    case 2:
                        if (instance == null) { PhotosData tmpInstance704; ProtoReader.NoteObject(tmpInstance704 = new PhotosData(), source); instance = tmpInstance704; }
                        {
                        // Same pattern as field 1, but elements are PhotoStateData read through
                        // their own overload.
                        stateField = instance.updateList;
                        if(stateField == null) stateField = new List<netData.PhotoStateData>();
                        int fieldNumber = source.FieldNumber;
                        do 
                        { List<PhotoStateData> tmpInstance705 = stateField;
                            // StartSubItem and EndSubItem must stay paired around the nested Read,
                            // or the outer reader loses its place in the stream.
                            token = ProtoReader.StartSubItem(source); PhotoStateData tmpInstance706 = Read((netData.PhotoStateData)null, source); ProtoReader.EndSubItem(token, source); tmpInstance705.Add(tmpInstance706);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    case 3:
                        if (instance == null) { PhotosData tmpInstance707; ProtoReader.NoteObject(tmpInstance707 = new PhotosData(), source); instance = tmpInstance707; }
                        {
                        stringField = instance.delList;
                        if(stringField == null) stringField = new List<System.String>();
                        // Field 3 strings are read inline without sub-item tokens, because a
                        // string is itself the length-delimited payload.
                        int fieldNumber = source.FieldNumber;
                        do 
                        { stringField.Add(source.ReadString()); }
                        while (source.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    default:
                        // Unknown field numbers are not dropped but appended as extension data, so
                        // the cast to IExtensible must succeed for this type.
                        if (instance == null) { PhotosData tmpInstance708; ProtoReader.NoteObject(tmpInstance708 = new PhotosData(), source); instance = tmpInstance708; }
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            // Reached when the message held no fields at all, so the caller gets an empty object
            // rather than null.
            if (instance == null) { PhotosData tmpInstance709; ProtoReader.NoteObject(tmpInstance709 = new PhotosData(), source); instance = tmpInstance709; }
            return instance;
        }
        /// <summary>
        /// Writes id as field 1 only when it is non-null, so an empty string is still emitted;
        /// state is always written as field 2, even when it is 0.
        /// </summary>
        private static void Write(netData.PhotoStateData  instance, global::ProtoBuf.ProtoWriter sink)
        {
            // Any instance whose runtime type is not exactly PhotoStateData is rejected through
            // ThrowUnexpectedSubtype. A derived class could carry fields this writer does not
            // emit.
            if(instance.GetType() != typeof(PhotoStateData)) TypeModel.ThrowUnexpectedSubtype(typeof(PhotoStateData), instance.GetType());
            { System.String field = instance.id; 
            if (field != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.Int32 field = instance.state;
             // The header for field 2 with WireType.Variant is the single byte (2 << 3) | 0 = 16,
             // followed by the varint of state.
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); }
            // Fields kept by Read as extension data are written back after the known ones, so they
            // survive a read/write round trip.
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
        /// <summary>
        /// Maps field 1 to id and field 2 to state. If a field number repeats, the later value
        /// overwrites the earlier one.
        /// </summary>
        private static netData.PhotoStateData Read(netData.PhotoStateData  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           while ((num = source.ReadFieldHeader()) > 0)
            {  global::System.String field;
                switch (num)
                {
                    case 1:
                        if (instance == null) { PhotoStateData tmpInstance710; ProtoReader.NoteObject(tmpInstance710 = new PhotoStateData(), source); instance = tmpInstance710; }
                        field = source.ReadString();
                        // The null check keeps the existing id when ReadString yields null.
                        if(field != null) instance.id = field;
                        continue;
                    case 2:
                        if (instance == null) { PhotoStateData tmpInstance711; ProtoReader.NoteObject(tmpInstance711 = new PhotoStateData(), source); instance = tmpInstance711; }
                        { int _tmpInstance711_source = source.ReadInt32(); instance.state = _tmpInstance711_source; }
                        continue;
                    default:
                        if (instance == null) { PhotoStateData tmpInstance712; ProtoReader.NoteObject(tmpInstance712 = new PhotoStateData(), source); instance = tmpInstance712; }
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            // An empty PhotoStateData message still produces an object here.
            if (instance == null) { PhotoStateData tmpInstance713; ProtoReader.NoteObject(tmpInstance713 = new PhotoStateData(), source); instance = tmpInstance713; }
            return instance;
        }
        /// <summary>
        /// Skips the four strings when null or empty and the two byte arrays only when null, so an
        /// empty array is still written with length 0. timestamp is skipped when 0.
        /// </summary>
        private static void Write(netData.PspParamsData  instance, global::ProtoBuf.ProtoWriter sink)
        {
            if(instance.GetType() != typeof(PspParamsData)) TypeModel.ThrowUnexpectedSubtype(typeof(PspParamsData), instance.GetType());
            { System.String field = instance.pspUserName; 
            // Field 1 with WireType.String gives the header byte (1 << 3) | 2 = 10, followed by a
            // varint length and the UTF-8 bytes.
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.String field = instance.psp; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.String field = instance.token; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.String field = instance.publicKeyUrl; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { byte[] field = instance.signature; 
            // signature and salt use the same length-delimited wire type as strings, but
            // WriteBytes writes them raw.
            if (field != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, sink); ProtoWriter.WriteBytes(field, sink); } }
            { byte[] field = instance.salt; 
            if (field != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, sink); ProtoWriter.WriteBytes(field, sink); } }
            { System.Int64 field = instance.timestamp;
            // timestamp is a 64-bit varint; a value of 0 is not written, so a reader finds no
            // field 7 and leaves timestamp as the new object holds it.
            if (field != default(global::System.Int64)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, sink); ProtoWriter.WriteInt64(field, sink); } }
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
        /// <summary>
        /// Maps fields 1 to 7 onto the same members the PspParamsData Write overload emits: four
        /// strings, two byte arrays and an Int64.
        /// </summary>
        private static netData.PspParamsData Read(netData.PspParamsData  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           while ((num = source.ReadFieldHeader()) > 0)
            {  global::System.String field;
                switch (num)
                {
                    case 1:
                        if (instance == null) { PspParamsData tmpInstance714; ProtoReader.NoteObject(tmpInstance714 = new PspParamsData(), source); instance = tmpInstance714; }
                        // Each string field keeps its previous value when ReadString gives null.
                        field = source.ReadString();
                        if(field != null) instance.pspUserName = field;
                        continue;
                    case 2:
                        if (instance == null) { PspParamsData tmpInstance715; ProtoReader.NoteObject(tmpInstance715 = new PspParamsData(), source); instance = tmpInstance715; }
                        field = source.ReadString();
                        if(field != null) instance.psp = field;
                        continue;
                    case 3:
                        if (instance == null) { PspParamsData tmpInstance716; ProtoReader.NoteObject(tmpInstance716 = new PspParamsData(), source); instance = tmpInstance716; }
                        field = source.ReadString();
                        if(field != null) instance.token = field;
                        continue;
                    case 4:
                        if (instance == null) { PspParamsData tmpInstance717; ProtoReader.NoteObject(tmpInstance717 = new PspParamsData(), source); instance = tmpInstance717; }
                        field = source.ReadString();
                        if(field != null) instance.publicKeyUrl = field;
                        continue;
                    case 5:
                        // For fields 5 and 6, the current array is passed to AppendBytes so the
                        // library can extend it with the incoming data; the result replaces the
                        // member only when non-null.
                        if (instance == null) { PspParamsData tmpInstance718; ProtoReader.NoteObject(tmpInstance718 = new PspParamsData(), source); instance = tmpInstance718; }
                        { byte[] _f = ProtoReader.AppendBytes(instance.signature, source); if(_f!=null) instance.signature = _f; }
                        continue;
                    case 6:
                        if (instance == null) { PspParamsData tmpInstance719; ProtoReader.NoteObject(tmpInstance719 = new PspParamsData(), source); instance = tmpInstance719; }
                        { byte[] _f = ProtoReader.AppendBytes(instance.salt, source); if(_f!=null) instance.salt = _f; }
                        continue;
                    case 7:
                        if (instance == null) { PspParamsData tmpInstance720; ProtoReader.NoteObject(tmpInstance720 = new PspParamsData(), source); instance = tmpInstance720; }
                        // Field 7 is read with ReadInt64 to match the WriteInt64 used by the
                        // writer.
                        global::System.Int64 _tmpInstance720_source = source.ReadInt64(); instance.timestamp = _tmpInstance720_source;
                        continue;
                    default:
                        if (instance == null) { PspParamsData tmpInstance721; ProtoReader.NoteObject(tmpInstance721 = new PspParamsData(), source); instance = tmpInstance721; }
                        // Unrecognised fields are kept for re-emission rather than skipped.
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            if (instance == null) { PspParamsData tmpInstance722; ProtoReader.NoteObject(tmpInstance722 = new PspParamsData(), source); instance = tmpInstance722; }
            return instance;
        }
        /// <summary>
        /// All four fields are strings, each emitted only when neither null nor empty. An object
        /// whose fields are all empty therefore writes nothing but its extension data.
        /// </summary>
        private static void Write(netData.QuickParamsData  instance, global::ProtoBuf.ProtoWriter sink)
        {
            if(instance.GetType() != typeof(QuickParamsData)) TypeModel.ThrowUnexpectedSubtype(typeof(QuickParamsData), instance.GetType());
            { System.String field = instance.uid; 
            // uid becomes field 1 with header byte 10; the other strings follow as fields 2, 3 and
            // 4 in the same way.
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.String field = instance.token; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.String field = instance.usertype; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.String field = instance.mobile; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
        /// <summary>
        /// Maps fields 1 to 4 onto uid, token, usertype and mobile in the same order as the Write
        /// overload. A null string from the reader leaves the member unchanged.
        /// </summary>
        private static netData.QuickParamsData Read(netData.QuickParamsData  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           while ((num = source.ReadFieldHeader()) > 0)
            {  global::System.String field;
                switch (num)
                {
                    case 1:
                        if (instance == null) { QuickParamsData tmpInstance723; ProtoReader.NoteObject(tmpInstance723 = new QuickParamsData(), source); instance = tmpInstance723; }
                        field = source.ReadString();
                        if(field != null) instance.uid = field;
                        continue;
                    case 2:
                        if (instance == null) { QuickParamsData tmpInstance724; ProtoReader.NoteObject(tmpInstance724 = new QuickParamsData(), source); instance = tmpInstance724; }
                        field = source.ReadString();
                        if(field != null) instance.token = field;
                        continue;
                    case 3:
                        if (instance == null) { QuickParamsData tmpInstance725; ProtoReader.NoteObject(tmpInstance725 = new QuickParamsData(), source); instance = tmpInstance725; }
                        field = source.ReadString();
                        if(field != null) instance.usertype = field;
                        continue;
                    case 4:
                        if (instance == null) { QuickParamsData tmpInstance726; ProtoReader.NoteObject(tmpInstance726 = new QuickParamsData(), source); instance = tmpInstance726; }
                        field = source.ReadString();
                        if(field != null) instance.mobile = field;
                        continue;
                    default:
                        if (instance == null) { QuickParamsData tmpInstance727; ProtoReader.NoteObject(tmpInstance727 = new QuickParamsData(), source); instance = tmpInstance727; }
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            // Covers an input with no fields, returning an empty QuickParamsData.
            if (instance == null) { QuickParamsData tmpInstance728; ProtoReader.NoteObject(tmpInstance728 = new QuickParamsData(), source); instance = tmpInstance728; }
            return instance;
        }
        /// <summary>
        /// Defaults differ per field. rank is always written; cid and name are skipped only when
        /// null; dan is skipped at 1 and sex at 2; region and value are skipped at 0; iconUrl is
        /// skipped when null or empty.
        /// </summary>
        private static void Write(netData.RankData  instance, global::ProtoBuf.ProtoWriter sink)
        {
            if(instance.GetType() != typeof(RankData)) TypeModel.ThrowUnexpectedSubtype(typeof(RankData), instance.GetType());
            { System.Int32 field = instance.rank;
             // rank is written even when it is 0, so field 1 is present in every RankData message.
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); }
            { System.String field = instance.cid; 
            if (field != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.String field = instance.name; 
            if (field != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.Int32 field = instance.dan;
            // With dan = 1 nothing is written for field 4. With dan = 0 the header (4 << 3) | 0 =
            // 32 is written, followed by a 0 byte. Read leaves dan untouched when field 4 is
            // absent, so after reading it holds whatever the new object starts with.
            if (field != 1) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.region;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.String field = instance.iconUrl; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(6, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.Int32 field = instance.value;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.sex;
            // sex is omitted only when it equals 2; otherwise field 8 is written with the header
            // (8 << 3) | 0 = 64.
            if (field != 2) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
        /// <summary>
        /// Integer fields share the local field and strings use stringField. Every integer is
        /// assigned unconditionally, while a string is assigned only when non-null.
        /// </summary>
        private static netData.RankData Read(netData.RankData  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           while ((num = source.ReadFieldHeader()) > 0)
            {  global::System.Int32 field;
                global::System.String stringField;
                switch (num)
                {
                    case 1:
                        if (instance == null) { RankData tmpInstance729; ProtoReader.NoteObject(tmpInstance729 = new RankData(), source); instance = tmpInstance729; }
                        // ReadInt32 decodes the varint written by WriteInt32, including negative
                        // values.
                        field = source.ReadInt32();
                        instance.rank = field;
                        continue;
                    case 2:
                        if (instance == null) { RankData tmpInstance730; ProtoReader.NoteObject(tmpInstance730 = new RankData(), source); instance = tmpInstance730; }
                        stringField = source.ReadString();
                        if(stringField != null) instance.cid = stringField;
                        continue;
                    case 3:
                        if (instance == null) { RankData tmpInstance731; ProtoReader.NoteObject(tmpInstance731 = new RankData(), source); instance = tmpInstance731; }
                        stringField = source.ReadString();
                        if(stringField != null) instance.name = stringField;
                        continue;
                    case 4:
                        if (instance == null) { RankData tmpInstance732; ProtoReader.NoteObject(tmpInstance732 = new RankData(), source); instance = tmpInstance732; }
                        field = source.ReadInt32();
                        instance.dan = field;
                        continue;
                    case 5:
                        if (instance == null) { RankData tmpInstance733; ProtoReader.NoteObject(tmpInstance733 = new RankData(), source); instance = tmpInstance733; }
                        field = source.ReadInt32();
                        instance.region = field;
                        continue;
                    case 6:
                        if (instance == null) { RankData tmpInstance734; ProtoReader.NoteObject(tmpInstance734 = new RankData(), source); instance = tmpInstance734; }
                        stringField = source.ReadString();
                        if(stringField != null) instance.iconUrl = stringField;
                        continue;
                    case 7:
                        if (instance == null) { RankData tmpInstance735; ProtoReader.NoteObject(tmpInstance735 = new RankData(), source); instance = tmpInstance735; }
                        field = source.ReadInt32();
                        instance.value = field;
                        continue;
                    case 8:
                        if (instance == null) { RankData tmpInstance736; ProtoReader.NoteObject(tmpInstance736 = new RankData(), source); instance = tmpInstance736; }
                        field = source.ReadInt32();
                        instance.sex = field;
                        continue;
                    default:
                        if (instance == null) { RankData tmpInstance737; ProtoReader.NoteObject(tmpInstance737 = new RankData(), source); instance = tmpInstance737; }
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            // Returns a non-null RankData even for an empty message.
            if (instance == null) { RankData tmpInstance738; ProtoReader.NoteObject(tmpInstance738 = new RankData(), source); instance = tmpInstance738; }
            return instance;
        }
        /// <summary>
        /// ftype is always written as field 1; region and stype are written only when non-zero.
        /// </summary>
        private static void Write(netData.RankParams  instance, global::ProtoBuf.ProtoWriter sink)
        {
            if(instance.GetType() != typeof(RankParams)) TypeModel.ThrowUnexpectedSubtype(typeof(RankParams), instance.GetType());
            { System.Int32 field = instance.ftype;
             // Writing ftype unconditionally means even ftype = 0 appears on the wire as header 8
             // and a 0 byte.
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); }
            { System.Int32 field = instance.region;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.stype;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
        /// <summary>
        /// Reads fields 1 to 3 into ftype, region and stype; any other number goes to extension
        /// data.
        /// </summary>
        private static netData.RankParams Read(netData.RankParams  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           while ((num = source.ReadFieldHeader()) > 0)
            {  global::System.Int32 field;
                switch (num)
                {
                    case 1:
                        if (instance == null) { RankParams tmpInstance739; ProtoReader.NoteObject(tmpInstance739 = new RankParams(), source); instance = tmpInstance739; }
                        field = source.ReadInt32();
                        instance.ftype = field;
                        continue;
                    case 2:
                        if (instance == null) { RankParams tmpInstance740; ProtoReader.NoteObject(tmpInstance740 = new RankParams(), source); instance = tmpInstance740; }
                        field = source.ReadInt32();
                        instance.region = field;
                        continue;
                    case 3:
                        if (instance == null) { RankParams tmpInstance741; ProtoReader.NoteObject(tmpInstance741 = new RankParams(), source); instance = tmpInstance741; }
                        field = source.ReadInt32();
                        instance.stype = field;
                        continue;
                    default:
                        if (instance == null) { RankParams tmpInstance742; ProtoReader.NoteObject(tmpInstance742 = new RankParams(), source); instance = tmpInstance742; }
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            // Gives an empty RankParams when no field was read.
            if (instance == null) { RankParams tmpInstance743; ProtoReader.NoteObject(tmpInstance743 = new RankParams(), source); instance = tmpInstance743; }
            return instance;
        }
        /// <summary>
        /// Each element of rankList becomes its own field-1 entry, so the list is encoded as a
        /// repeated message field. A null list and an empty list both write nothing for field 1.
        /// </summary>
        private static void Write(netData.RanksData  instance, global::ProtoBuf.ProtoWriter sink)
        {
            if(instance.GetType() != typeof(RanksData)) TypeModel.ThrowUnexpectedSubtype(typeof(RanksData), instance.GetType());
            { List<RankData> field = instance.rankList; 
            if (field != null)
            { List<RankData> list = field; foreach(RankData subItem in list) { ProtoWriter.WriteFieldHeader(1, WireType.String, sink);
                  // StartSubItem opens a length-prefixed frame for the nested RankData and
                  // EndSubItem closes it once the element's fields are written, so the two must
                  // stay paired around the nested Write.
                  SubItemToken subToken = ProtoWriter.StartSubItem(subItem, sink); Write(subItem, sink); ProtoWriter.EndSubItem(subToken, sink); } } }
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
        /// <summary>
        /// Collects repeated field-1 RankData sub-messages through the RankData overload; other
        /// fields go to extension data.
        /// </summary>
        private static netData.RanksData Read(netData.RanksData  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           while ((num = source.ReadFieldHeader()) > 0)
            {
                List<RankData> field;
                SubItemToken token;
                switch (num)
                {
                     case 1:
                        if (instance == null) { RanksData tmpInstance744; ProtoReader.NoteObject(tmpInstance744 = new RanksData(), source); instance = tmpInstance744; }
                        {
                        field = instance.rankList;
                        if(field == null) field = new List<netData.RankData>();
                        // Adjacent field-1 entries are read in one pass of the do/while. A later
                        // field-1 run after some other field enters this case again.
                        int fieldNumber = source.FieldNumber;
                        do 
                        { List<RankData> tmpInstance745 = field;
                            // Each element is read with a null instance, so the RankData overload
                            // creates a new object per entry.
                            token = ProtoReader.StartSubItem(source); RankData tmpInstance746 = Read((netData.RankData)null, source); ProtoReader.EndSubItem(token, source); tmpInstance745.Add(tmpInstance746);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    default:
                        if (instance == null) { RanksData tmpInstance747; ProtoReader.NoteObject(tmpInstance747 = new RanksData(), source); instance = tmpInstance747; }
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            if (instance == null) { RanksData tmpInstance748; ProtoReader.NoteObject(tmpInstance748 = new RanksData(), source); instance = tmpInstance748; }
            return instance;
        }
        private static void Write(netData.ReqData  instance, global::ProtoBuf.ProtoWriter sink)
        {
            if(instance.GetType() != typeof(ReqData)) TypeModel.ThrowUnexpectedSubtype(typeof(ReqData), instance.GetType());
            { System.Int32 field = instance.reqType;
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); }
            { System.String field = instance.@operator; 
            // @operator is the C# verbatim form of a member named operator, which the language
            // needs because operator is a keyword.
            if (field != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.Int32 field = instance.value;
             ProtoWriter.WriteFieldHeader(3, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); }
            { System.Int32 field = instance.value2;
            // value2 = 0 writes nothing, while value = 0 above still writes field 3.
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
        private static netData.ReqData Read(netData.ReqData  instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
           while ((num = source.ReadFieldHeader()) > 0)
            {  global::System.Int32 field;
                switch (num)
                {
                    case 1:
                        if (instance == null) { ReqData tmpInstance749; ProtoReader.NoteObject(tmpInstance749 = new ReqData(), source); instance = tmpInstance749; }
                        field = source.ReadInt32();
                        instance.reqType = field;
                        continue;
                    case 2:
                        if (instance == null) { ReqData tmpInstance750; ProtoReader.NoteObject(tmpInstance750 = new ReqData(), source); instance = tmpInstance750; }
                        { global::System.String _f = source.ReadString(); if(_f != null) instance.@operator = _f; }
                        continue;
                    case 3:
                        if (instance == null) { ReqData tmpInstance751; ProtoReader.NoteObject(tmpInstance751 = new ReqData(), source); instance = tmpInstance751; }
                        field = source.ReadInt32();
                        instance.value = field;
                        continue;
                    case 4:
                        if (instance == null) { ReqData tmpInstance752; ProtoReader.NoteObject(tmpInstance752 = new ReqData(), source); instance = tmpInstance752; }
                        field = source.ReadInt32();
                        instance.value2 = field;
                        continue;
                    default:
                        if (instance == null) { ReqData tmpInstance753; ProtoReader.NoteObject(tmpInstance753 = new ReqData(), source); instance = tmpInstance753; }
                        source.AppendExtensionData((IExtensible) instance);
                        break;
                }
            }
            // An empty ReqData message still yields an object.
            if (instance == null) { ReqData tmpInstance754; ProtoReader.NoteObject(tmpInstance754 = new ReqData(), source); instance = tmpInstance754; }
            return instance;
        }
        /// <summary>
        /// Writes twelve fields. Each integer is skipped at 0, and name and headUrl are skipped
        /// when null or empty, so a RobotData with id 0 and an empty name writes neither field 1
        /// nor field 2.
        /// </summary>
        private static void Write(netData.RobotData  instance, global::ProtoBuf.ProtoWriter sink)
        {
            if(instance.GetType() != typeof(RobotData)) TypeModel.ThrowUnexpectedSubtype(typeof(RobotData), instance.GetType());
            { System.Int32 field = instance.id;
            // id uses field 1 with the Variant header byte 8 when it is non-zero.
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.String field = instance.name; 
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            { System.Int32 field = instance.sex;
            // Unlike in RankData, sex here is skipped at 0 rather than at 2.
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.bodyRes;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.headRes;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.lightRes;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.tipRes;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.eyeRes;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.ghostRes;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.lv;
            // lv is field 10, whose Variant header is (10 << 3) | 0 = 80.
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.Int32 field = instance.region;
            if (field != default(global::System.Int32)) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, sink); ProtoWriter.WriteInt32(field, sink); } }
            { System.String field = instance.headUrl; 
            // Field 12 with WireType.String has the header (12 << 3) | 2 = 98, which still fits in
            // one byte because it is below 128.
            if (field != null && field != "") { ProtoWriter.WriteFieldHeader(12, WireType.String, sink); ProtoWriter.WriteString(field, sink); } }
            ProtoWriter.AppendExtensionData((IExtensible)instance, sink);
        }
#endregion
    }
#endregion
