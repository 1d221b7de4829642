/*
 * Converts several netData message types to and from the protocol-buffer wire format through
 * static Write and Read overloads on a TypeModel subclass. Each Write first checks that the object
 * is exactly the expected type, then emits its fields in ascending field-number order as a header
 * plus a value, and skips most fields that hold their default value. Each Write ends by appending
 * any extension data kept from earlier reads. Each Read loops over field headers until the reader
 * reports 0, creating its target object on first use, assigning the fields it knows and storing
 * the rest as extension data. Nested messages are wrapped in StartSubItem/EndSubItem pairs:
 * StoreDatas calls the StoreData overloads, and StoreData calls the ReqData overloads.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;

using ProtoBuf;

public sealed partial class ProtocolSeralizer : TypeModel
{
    /// <summary>
    /// Reads SociaData fields into instance, or into a new object when instance is null, and
    /// returns that object. Field 1 is read as a string, field 2 as an Int32 and field 3 as a
    /// Boolean. Passing an existing instance merges stream values onto it, and fields missing from
    /// the stream keep their current values.
    /// </summary>
    private static global::netData.SociaData Read(global::netData.SociaData instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns the field number of the next tag, and 0 at the end of the
        // current message or sub-item, which ends the loop. For example, tag byte 16 (2 << 3 | 0)
        // comes back as field 2.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // Every case creates the object on first use and registers it with the reader
                    // through NoteObject before assigning to it, so an object exists even when the
                    // first field seen is one this method does not know.
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SociaData(), source); }
                    global::System.String uid = source.ReadString();
                    // A null result from ReadString leaves any existing uid in place instead of
                    // overwriting it with null.
                    if (uid != null) instance.uid = uid;
                    break;
                case 2:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SociaData(), source); }
                    instance.killNum = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SociaData(), source); }
                    instance.isNew = source.ReadBoolean();
                    break;
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SociaData(), source); }
                    // Field numbers not listed above are stored on the instance rather than
                    // dropped, so a later Write of the same object can emit them again through
                    // AppendExtensionData.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message has no headers, so the loop body never runs; this line still yields a
        // fresh object, so the method does not return null.
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SociaData(), source); }
        return instance;
    }
    /// <summary>
    /// Writes a SocialOperate to dest as fields 1 to 7, then appends stored extension data. Each
    /// field is written only when it differs from its default: cid when non-null, the two flags
    /// when true, and the four counters when non-zero. An object holding only defaults and no
    /// extensions therefore writes zero bytes.
    /// </summary>
    private static void Write(global::netData.SocialOperate instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact SocialOperate type is accepted; for an instance of a derived type,
        // ThrowUnexpectedSubtype throws before any byte reaches dest.
        if (instance.GetType() != typeof(global::netData.SocialOperate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.SocialOperate), instance.GetType());
        global::System.String cid = instance.cid;
        if (cid != null)
        {
            // Field 1 with the String (length-delimited) wire type gives tag byte 10 (1 << 3 | 2).
            // An empty but non-null cid is still written, as a zero-length string.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(cid, dest);
        }
        bool isConcern = instance.isConcern;
        // False is the Boolean default, so only true is written. A reader that sees no field 2
        // keeps whatever isConcern value its target object already has.
        if (isConcern)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isConcern, dest);
        }
        bool isBlack = instance.isBlack;
        if (isBlack)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isBlack, dest);
        }
        int cNum = instance.cNum;
        // Zero counters are skipped. For example, cNum = 0 emits nothing, while cNum = 3 emits tag
        // byte 32 (4 << 3 | 0) followed by the varint byte 3.
        if (cNum != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(cNum, dest);
        }
        int fNum = instance.fNum;
        if (fNum != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(fNum, dest);
        }
        int eNum = instance.eNum;
        if (eNum != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(eNum, dest);
        }
        int bNum = instance.bNum;
        if (bNum != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(bNum, dest);
        }
        // Extension data goes last, after all known fields, so unknown fields captured by an
        // earlier Read are written back out with the object.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads SocialOperate fields 1 to 7 into instance, creating it when null. Each header assigns
    /// its property, so when a field number appears twice in the stream, the last value wins.
    /// </summary>
    private static global::netData.SocialOperate Read(global::netData.SocialOperate instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                        global::System.String val = source.ReadString();
                        // As with the other string fields, a null read result leaves cid
                        // untouched.
                        if (val != null) instance.cid = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                        var val = source.ReadBoolean();
                        instance.isConcern = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                        var val = source.ReadBoolean();
                        instance.isBlack = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                        var val = source.ReadInt32();
                        instance.cNum = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                        var val = source.ReadInt32();
                        instance.fNum = val;
                        break;
                    }
                case 6:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                        var val = source.ReadInt32();
                        instance.eNum = val;
                        break;
                    }
                case 7:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                        var val = source.ReadInt32();
                        instance.bNum = val;
                        break;
                    }
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
                    // Any positive field number other than 1 to 7 is kept as extension data on the
                    // instance.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Ensures a non-null result even when the message is empty.
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.SocialOperate(), source); }
        return instance;
    }
    /// <summary>
    /// Writes a StoreData as fields 1 to 14. Fields 1, 2, 3 and 8 are written every time, even when
    /// zero. num is omitted when it equals 1 rather than 0, and the other scalars are omitted at
    /// their default. Each reqList entry becomes its own length-prefixed field 14.
    /// </summary>
    private static void Write(global::netData.StoreData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::netData.StoreData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.StoreData), instance.GetType());
        var val = instance.id;
        // id is written unconditionally as a 64-bit varint, so even id = 0 costs two bytes: tag 8
        // and value 0.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(val, dest);
        var val2 = instance.tabType;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
        var val3 = instance.itemId;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val3, dest);
        int num = instance.num;
        // num is skipped when it is 1, so num = 1 emits nothing and num = 0 emits tag 32 followed
        // by byte 0. Read sets num only when field 4 is present; otherwise num keeps whatever
        // value the target object holds.
        if (num != 1)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        int order = instance.order;
        if (order != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(order, dest);
        }
        bool hot = instance.hot;
        if (hot)
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(hot, dest);
        }
        int currType = instance.currType;
        if (currType != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(currType, dest);
        }
        int price = instance.price;
        // price is always written, so a price of 0 still appears on the wire as field 8 (tag 64)
        // with value 0, whereas discPrice is skipped at 0.
        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(price, dest);
        int discPrice = instance.discPrice;
        if (discPrice != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(discPrice, dest);
        }
        int startTime = instance.startTime;
        if (startTime != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(startTime, dest);
        }
        int endTime = instance.endTime;
        if (endTime != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(endTime, dest);
        }
        int purchNum = instance.purchNum;
        if (purchNum != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(purchNum, dest);
        }
        int purchRef = instance.purchRef;
        if (purchRef != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(purchRef, dest);
        }
        List<global::netData.ReqData> reqList = instance.reqList;
        // A null reqList writes nothing, and so does an empty list, so a reader cannot tell the
        // two apart.
        if (reqList != null)
        {
            foreach (global::netData.ReqData val4 in reqList)
            {
                // Each element is written as a separate field 14 entry with tag byte 114 (14 << 3
                // | 2), not as one combined block.
                ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed region and returns a token that EndSubItem
                // needs to close it. The nested ReqData Write must run between the two calls so
                // its bytes fall inside that region.
                SubItemToken val5 = ProtoWriter.StartSubItem(val4, dest);
                Write(val4, dest);
                ProtoWriter.EndSubItem(val5, dest);
            }
        }
        // Unknown fields kept from an earlier read are appended after field 14.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a StoreData into instance, creating it when null. Scalar fields 1 to 13 overwrite
    /// their properties, field 14 entries are read as nested ReqData messages, and any other field
    /// number goes to extension data.
    /// </summary>
    private static global::netData.StoreData Read(global::netData.StoreData instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt64();
                        instance.id = val6;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.tabType = val6;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.itemId = val6;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        // No value of 1 is filled in here; num changes only when field 4 is
                        // present in the stream.
                        instance.num = val6;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.order = val6;
                        break;
                    }
                case 6:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadBoolean();
                        instance.hot = val6;
                        break;
                    }
                case 7:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.currType = val6;
                        break;
                    }
                case 8:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.price = val6;
                        break;
                    }
                case 9:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.discPrice = val6;
                        break;
                    }
                case 10:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.startTime = val6;
                        break;
                    }
                case 11:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.endTime = val6;
                        break;
                    }
                case 12:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.purchNum = val6;
                        break;
                    }
                case 13:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                        var val6 = source.ReadInt32();
                        instance.purchRef = val6;
                        break;
                    }
                case 14:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                    // ReqData items are added to the list held by instance.reqList; when that is
                    // null, a new local list is created and the items are added to it instead.
                    List<global::netData.ReqData> collection = instance.reqList;
                    if (collection == null) collection = new List<global::netData.ReqData>();
                    {
                        // FieldNumber is the number of the header just read (14). It is used below
                        // to keep consuming consecutive entries of the same field without going
                        // back to the outer switch.
                        int num = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it carries the
                        // same field number. For entries 14, 14, 5, the loop reads two elements
                        // and leaves field 5 for the outer loop.
                        do
                        {
                            // Each element is length-prefixed, so StartSubItem limits the reader
                            // to that element's bytes and EndSubItem moves past them. The nested
                            // Read sees header 0 at the element's end and returns.
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null argument cast to ReqData selects the ReqData overload and
                            // makes it create a new object for every element.
                            global::netData.ReqData val6 = Read((global::netData.ReqData)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            collection.Add(val6);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreData(), source); }
        return instance;
    }
    /// <summary>
    /// Writes a StoreDatas: each storeData element as a field 1 sub-message through the StoreData
    /// Write, then nowTime as field 2, then extension data.
    /// </summary>
    private static void Write(global::netData.StoreDatas instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::netData.StoreDatas)) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.StoreDatas), instance.GetType());
        List<global::netData.StoreData> storeData = instance.storeData;
        if (storeData != null)
        {
            foreach (global::netData.StoreData val3 in storeData)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // The token pairs this element's length prefix with the EndSubItem call after the
                // nested Write; the nested bytes must be written between the two calls.
                SubItemToken val4 = ProtoWriter.StartSubItem(val3, dest);
                Write(val3, dest);
                ProtoWriter.EndSubItem(val4, dest);
            }
        }
        // nowTime is written unconditionally, even when 0, and its field follows all the field 1
        // entries.
        var val = instance.nowTime;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a StoreDatas into instance, creating it when null. Field 1 entries are each read
    /// through the StoreData Read on a new object, and field 2 sets nowTime.
    /// </summary>
    private static global::netData.StoreDatas Read(global::netData.StoreDatas instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreDatas(), source); }
                    // Elements go into the list taken from instance.storeData, or into a new local
                    // list when that is null.
                    List<global::netData.StoreData> storeData = instance.storeData;
                    if (storeData == null) storeData = new List<global::netData.StoreData>();
                    {
                        int num = source.FieldNumber;
                        // Consecutive field 1 headers are consumed here. When field 1 appears
                        // again after another field, this case runs again and takes
                        // instance.storeData afresh.
                        do
                        {
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null argument cast to StoreData picks the StoreData overload,
                            // which in turn reads that element's own nested ReqData entries.
                            global::netData.StoreData val = Read((global::netData.StoreData)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            storeData.Add(val);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                case 2:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreDatas(), source); }
                    var val2 = source.ReadInt32();
                    instance.nowTime = val2;
                    break;
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreDatas(), source); }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StoreDatas(), source); }
        return instance;
    }
    /// <summary>
    /// Writes the data string as field 1 and then appends extension data.
    /// </summary>
    private static void Write(global::netData.StringData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::netData.StringData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.StringData), instance.GetType());
        global::System.String val = instance.data;
        // Both null and empty strings are omitted. A StringData whose data is "" therefore writes
        // nothing, and reading it back leaves the target's data unchanged.
        if (val != null && val != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into data, creating the object when null; other field numbers go to extension
    /// data.
    /// </summary>
    private static global::netData.StringData Read(global::netData.StringData instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StringData(), source); }
                        global::System.String val = source.ReadString();
                        // A null read result leaves the existing data value in place.
                        if (val != null) instance.data = val;
                        break;
                    }
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StringData(), source); }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StringData(), source); }
        return instance;
    }
    /// <summary>
    /// Writes each list entry as its own field 1 string, with no skip for empty entries, so an
    /// empty entry still takes one position in the list on the wire.
    /// </summary>
    private static void Write(global::netData.StringListData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::netData.StringListData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.StringListData), instance.GetType());
        List<string> list = instance.list;
        if (list != null)
        {
            foreach (string item in list)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(item, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a StringListData, creating it when null, and appends each field 1 string to a list.
    /// Field numbers other than 1 go to extension data.
    /// </summary>
    private static global::netData.StringListData Read(global::netData.StringListData instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StringListData(), source); }
                    List<string> list = instance.list;
                    // Strings go into instance.list, or into a new local list when that is null.
                    if (list == null) list = new List<string>();
                    {
                        int num = source.FieldNumber;
                        // Consecutive field 1 headers are consumed in this loop. For three field 1
                        // entries in a row, the loop runs three times and adds three strings in
                        // wire order.
                        do
                        {
                            list.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StringListData(), source); }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.StringListData(), source); }
        return instance;
    }
    /// <summary>
    /// Writes a TeamRoomData: teamList entries as repeated field 1 strings, then roomId as field 2
    /// only when non-zero, then extension data.
    /// </summary>
    private static void Write(global::netData.TeamRoomData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::netData.TeamRoomData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.TeamRoomData), instance.GetType());
        List<global::System.String> teamList = instance.teamList;
        if (teamList != null)
        {
            foreach (var val in teamList)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        var val2 = instance.roomId;
        // roomId = 0 is skipped, while roomId = 5 emits tag 16 (2 << 3 | 0) followed by byte 5.
        if (val2 != default(global::System.Int64))
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(val2, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a TeamRoomData, creating it when null. Field 1 strings are collected into a list, and
    /// field 2 sets roomId.
    /// </summary>
    private static global::netData.TeamRoomData Read(global::netData.TeamRoomData instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.TeamRoomData(), source); }
                    List<global::System.String> teamList = instance.teamList;
                    // Strings go into instance.teamList, or into a new local list when that is
                    // null.
                    if (teamList == null) teamList = new List<global::System.String>();
                    {
                        int num = source.FieldNumber;
                        // This loop keeps reading while the next header is again field 1; a
                        // different header is left for the outer loop.
                        do
                        {
                            var val = source.ReadString();
                            teamList.Add(val);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                case 2:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.TeamRoomData(), source); }
                    // roomId is read with ReadInt64 to match the WriteInt64 used on the write
                    // side.
                    var val2 = source.ReadInt64();
                    instance.roomId = val2;
                    break;
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.TeamRoomData(), source); }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.TeamRoomData(), source); }
        return instance;
    }
    /// <summary>
    /// Writes UpCharData fields 1 to 10, skipping each one that is zero, so an object with all
    /// zeros and no extension data writes nothing. exp and money are written as 64-bit values and
    /// the rest as 32-bit values.
    /// </summary>
    private static void Write(global::netData.UpCharData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::netData.UpCharData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.UpCharData), instance.GetType());
        int lv = instance.lv;
        if (lv != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(lv, dest);
        }
        long exp = instance.exp;
        if (exp != default(global::System.Int64))
        {
            // exp is written as a 64-bit varint, so a value above Int32.MaxValue, for example
            // 3000000000, fits in this field, whereas it would not fit in one of the Int32 fields.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(exp, dest);
        }
        long money = instance.money;
        if (money != default(global::System.Int64))
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(money, dest);
        }
        int maxLen = instance.maxLen;
        if (maxLen != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(maxLen, dest);
        }
        int killNum = instance.killNum;
        if (killNum != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(killNum, dest);
        }
        int maxKill = instance.maxKill;
        if (maxKill != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(maxKill, dest);
        }
        int maxCombo = instance.maxCombo;
        if (maxCombo != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(maxCombo, dest);
        }
        int winNum = instance.winNum;
        if (winNum != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(winNum, dest);
        }
        int dan = instance.dan;
        if (dan != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(dan, dest);
        }
        int score = instance.score;
        if (score != default(global::System.Int32))
        {
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(score, dest);
        }
        // Extension data follows field 10, so unknown fields read earlier are written out again.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads UpCharData fields 1 to 10 into instance, creating it when null. Each field present
    /// overwrites its property; fields absent from the stream keep the target's current values, so
    /// passing an existing instance merges rather than resets.
    /// </summary>
    private static global::netData.UpCharData Read(global::netData.UpCharData instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.lv = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        // Fields 2 and 3 are read as Int64, matching the 64-bit writes for exp and
                        // money.
                        var val2 = source.ReadInt64();
                        instance.exp = val2;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val2 = source.ReadInt64();
                        instance.money = val2;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.maxLen = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.killNum = val;
                        break;
                    }
                case 6:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.maxKill = val;
                        break;
                    }
                case 7:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.maxCombo = val;
                        break;
                    }
                case 8:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.winNum = val;
                        break;
                    }
                case 9:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.dan = val;
                        break;
                    }
                case 10:
                    {
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                        var val = source.ReadInt32();
                        instance.score = val;
                        break;
                    }
                default:
                    if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
                    // Field numbers other than 1 to 10 are kept as extension data.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Ensures a non-null result even when the message is empty.
        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new global::netData.UpCharData(), source); }
        return instance;
    }
}
