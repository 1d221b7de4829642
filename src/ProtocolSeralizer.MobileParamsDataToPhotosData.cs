/*
 * Converts several message types to and from protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Write overloads reject subclasses, emit fields in field-number
 * order while mostly skipping default values, wrap nested messages in length-prefixed sub-items,
 * and end with stored unknown fields. Read overloads loop over field headers until the reader
 * reports the end, create the target lazily so a caller may pass null or an existing object, and
 * keep unknown fields as extension data for a later Write. Nested messages and list elements go
 * through the overload for their own type. No state is kept outside the writer or reader passed
 * in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using netData;

public sealed partial class ProtocolSeralizer : TypeModel {
    /// <summary>
    /// Serializes the six strings as length-delimited fields 1 to 6 in number order, skipping each
    /// one that is null or empty. o must not be null, since GetType is called on it first.
    /// </summary>
    private static void Write(MobileParamsData o, ProtoWriter w) {
        // The check compares the exact runtime type, so an instance of a derived class is rejected
        // through ThrowUnexpectedSubtype instead of being written with only these fields.
        if (o.GetType() != typeof (MobileParamsData))
	    ThrowUnexpectedSubtype(typeof(MobileParamsData), o.GetType());
        string sval4 = o.mobile;
        // Null and the empty string both count as absent and produce no bytes; with mobile set to
        // "ab" the output is 0x0A (field 1, wire type 2), the length 0x02, then the two UTF-8
        // bytes.
        if (((sval4 != null) && (sval4 != ""))) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, w);
            ProtoWriter.WriteString(sval4, w);
        }
        string sval5 = o.smstoken;
        // Each string field follows the same rule, only the field number in the header changes, so
        // smstoken uses tag byte 0x12.
        if (((sval5 != null) && (sval5 != ""))) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, w);
            ProtoWriter.WriteString(sval5, w);
        }
        string sval6 = o.vcode;
        if (((sval6 != null) && (sval6 != ""))) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, w);
            ProtoWriter.WriteString(sval6, w);
        }
        string sval7 = o.deviceId;
        if (((sval7 != null) && (sval7 != ""))) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, w);
            ProtoWriter.WriteString(sval7, w);
        }
        string sval8 = o.pos;
        if (((sval8 != null) && (sval8 != ""))) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, w);
            ProtoWriter.WriteString(sval8, w);
        }
        string sval9 = o.psp;
        if (((sval9 != null) && (sval9 != ""))) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, w);
            ProtoWriter.WriteString(sval9, w);
        }
        // Fields that Read's default branch stored on the object are emitted after the known ones,
        // so numbers this code does not map survive a read followed by a write.
        ProtoWriter.AppendExtensionData(o, w);
    }

    /// <summary>
    /// Reads headers until none are left, assigning each known field onto o. A field that appears
    /// twice is simply overwritten, so the last value on the wire wins.
    /// </summary>
    private static MobileParamsData Read(MobileParamsData o, ProtoReader r) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which is
        // what ends the loop.
        while ((fieldNumber = r.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // The object is created only once a field arrives, so a caller may pass an
                    // existing instance to merge into; NoteObject registers the new instance with
                    // the reader before any field is filled.
                    if (o == null) {
                        MobileParamsData newO = new MobileParamsData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    // A null result leaves the current value in place rather than clearing it.
                    if (sval != null)
                        o.mobile = sval;
                    break;
                }
                case 2: {
                    if (o == null) {
                        MobileParamsData newO = new MobileParamsData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.smstoken = sval;
                    break;
                }
                case 3: {
                    if (o == null) {
                        MobileParamsData newO = new MobileParamsData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.vcode = sval;
                    break;
                }
                case 4: {
                    if (o == null) {
                        MobileParamsData newO = new MobileParamsData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.deviceId = sval;
                    break;
                }
                case 5: {
                    if (o == null) {
                        MobileParamsData newO = new MobileParamsData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.pos = sval;
                    break;
                }
                case 6: {
                    if (o == null) {
                        MobileParamsData newO = new MobileParamsData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.psp = sval;
                    break;
                }
                // Any field number other than 1 to 6 is not dropped but copied into the object's
                // extension data.
                default: {
                    if (o == null) {
                        MobileParamsData newO = new MobileParamsData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    r.AppendExtensionData(o);
                    break;
                }
            }
        }
        // Reached when the message had no fields at all, such as a zero-length sub-item; the
        // caller still gets a fresh instance, never null.
        if (o == null) {
            MobileParamsData newO = new MobileParamsData();
            ProtoReader.NoteObject(newO, r);
            o = newO;
        }
	return o;
    }

    /// <summary>
    /// Writes uid as field 1 when non-empty and roomId as varint field 2 when non-zero.
    /// </summary>
    private static void Write(OpenRoomData o, ProtoWriter w) {
        if (o.GetType() != typeof (OpenRoomData))
	    ThrowUnexpectedSubtype(typeof(OpenRoomData), o.GetType());
        string sval42 = o.uid;
        if (((sval42 != null) && (sval42 != ""))) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, w);
            ProtoWriter.WriteString(sval42, w);
        }
        long val43 = o.roomId;
        // Zero is the default and is omitted; roomId 300 becomes 0x10, 0xAC, 0x02. A negative
        // roomId is written as a ten-byte varint, because WriteInt64 with Variant stores two's
        // complement rather than a zigzag value.
        if ((val43 != 0L)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
            ProtoWriter.WriteInt64(val43, w);
        }
        ProtoWriter.AppendExtensionData(o, w);
    }

    /// <summary>
    /// Same loop as the other readers; field 2 is read as a 64-bit varint.
    /// </summary>
    private static OpenRoomData Read(OpenRoomData o, ProtoReader r) {
        int fieldNumber;
        while ((fieldNumber = r.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (o == null) {
                        OpenRoomData newO = new OpenRoomData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.uid = sval;
                    break;
                }
                case 2: {
                    if (o == null) {
                        OpenRoomData newO = new OpenRoomData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    long val = r.ReadInt64();
                    // A value present on the wire is assigned even when it is 0, replacing
                    // whatever roomId held.
                    o.roomId = val;
                    break;
                }
                default: {
                    if (o == null) {
                        OpenRoomData newO = new OpenRoomData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    r.AppendExtensionData(o);
                    break;
                }
            }
        }
        if (o == null) {
            OpenRoomData newO = new OpenRoomData();
            ProtoReader.NoteObject(newO, r);
            o = newO;
        }
	return o;
    }

    /// <summary>
    /// Unlike most writers here, uid is written whenever it is not null. Each uidList element
    /// becomes its own field-2 entry and each transferData element its own length-prefixed field-3
    /// entry; a null or empty list writes nothing.
    /// </summary>
    private static void Write(OutRoomData o, ProtoWriter w) {
        if (o.GetType() != typeof (OutRoomData))
	    ThrowUnexpectedSubtype(typeof(OutRoomData), o.GetType());
        string sval0 = o.uid;
        // Only null counts as absent, so an empty uid is still sent as 0x0A 0x00.
        if (sval0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, w);
            ProtoWriter.WriteString(sval0, w);
        }
        List<string> valList1 = o.uidList;
        if (valList1 != null) {
            foreach (string val1 in valList1) {
                // Repeated strings are not packed: a list of three elements produces three
                // separate field-2 headers.
                ProtoWriter.WriteFieldHeader(2, WireType.String, w);
                ProtoWriter.WriteString(val1, w);
            }
        }
        List<ServerUsersData> valList2 = o.transferData;
        if (valList2 != null) {
            foreach (ServerUsersData val2 in valList2) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, w);
                // StartSubItem opens a length-prefixed nested message and its token must be handed
                // back to EndSubItem after the element's body, so the writer can fill in the
                // length once the body size is known.
                SubItemToken token = ProtoWriter.StartSubItem(val2, w);
                // Overload resolution picks the ServerUsersData writer, so the element's own
                // fields go inside the sub-item.
                Write(val2, w);
                ProtoWriter.EndSubItem(token, w);
            }
        }
        ProtoWriter.AppendExtensionData(o, w);
    }

    /// <summary>
    /// Reads the scalar uid plus two repeated fields, pulling each run of consecutive entries with
    /// the same number in one pass.
    /// </summary>
    private static OutRoomData Read(OutRoomData o, ProtoReader r) {
        int fieldNumber;
        while ((fieldNumber = r.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (o == null) {
                        OutRoomData newO = new OutRoomData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.uid = sval;
                    break;
                }
                case 2: {
                    if (o == null) {
                        OutRoomData newO = new OutRoomData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    // When o already holds a list, elements are appended to it, so reading into an
                    // existing object adds entries rather than replacing them.
                    List<string> val = o.uidList;
                    if (val == null)
                        val = new List<string>();
                    // FieldNumber is the field whose header was just read; TryReadFieldHeader
                    // consumes the next header only if it has the same number, so a run 2, 2, 2 is
                    // read by this loop, while a later 2 after another field comes back into this
                    // case.
                    int fieldOuter = r.FieldNumber;
                    do {
                        val.Add(r.ReadString());
                    } while (r.TryReadFieldHeader(fieldOuter));
                    break;
                }
                case 3: {
                    if (o == null) {
                        OutRoomData newO = new OutRoomData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    List<ServerUsersData> val = o.transferData;
                    if (val == null)
                        val = new List<ServerUsersData>();
                    int fieldOuter = r.FieldNumber;
                    do {
                        // The sub-item bounds the nested read so its ReadFieldHeader returns 0 at
                        // the element's end instead of running into the next field; EndSubItem
                        // then moves the reader past the element.
                        SubItemToken token = ProtoReader.StartSubItem(r);
                        // The cast on null selects the ServerUsersData overload of Read; whatever
                        // it returns is added as a new list entry.
                        ServerUsersData subVal = Read((ServerUsersData)null, r);
                        ProtoReader.EndSubItem(token, r);
                        val.Add(subVal);
                    } while (r.TryReadFieldHeader(fieldOuter));
                    break;
                }
                default: {
                    if (o == null) {
                        OutRoomData newO = new OutRoomData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    r.AppendExtensionData(o);
                    break;
                }
            }
        }
        if (o == null) {
            OutRoomData newO = new OutRoomData();
            ProtoReader.NoteObject(newO, r);
            o = newO;
        }
	return o;
    }

    /// <summary>
    /// Writes name and resCode as strings (fields 1 and 5) when non-empty and the three ints as
    /// varints (fields 2 to 4) when non-zero, in field-number order.
    /// </summary>
    private static void Write(OverEnemyInfoData o, ProtoWriter w) {
        if (o.GetType() != typeof (OverEnemyInfoData))
	    ThrowUnexpectedSubtype(typeof(OverEnemyInfoData), o.GetType());
        string sval30 = o.name;
        if (((sval30 != null) && (sval30 != ""))) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, w);
            ProtoWriter.WriteString(sval30, w);
        }
        int val31 = o.killedCnt;
        // killedCnt 5 gives 0x10 0x05; a negative count takes ten bytes, since a negative int32 is
        // sign-extended to 64 bits in a varint.
        if ((val31 != 0)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
            ProtoWriter.WriteInt32(val31, w);
        }
        int val32 = o.killCnt;
        if ((val32 != 0)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
            ProtoWriter.WriteInt32(val32, w);
        }
        int val33 = o.sex;
        if ((val33 != 0)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, w);
            ProtoWriter.WriteInt32(val33, w);
        }
        string sval34 = o.resCode;
        if (((sval34 != null) && (sval34 != ""))) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, w);
            ProtoWriter.WriteString(sval34, w);
        }
        ProtoWriter.AppendExtensionData(o, w);
    }

    /// <summary>
    /// Field 4 is stored as a raw int with no range check, so any int32 on the wire lands in sex
    /// unchanged.
    /// </summary>
    private static OverEnemyInfoData Read(OverEnemyInfoData o, ProtoReader r) {
        int fieldNumber;
        while ((fieldNumber = r.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (o == null) {
                        OverEnemyInfoData newO = new OverEnemyInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.name = sval;
                    break;
                }
                case 2: {
                    if (o == null) {
                        OverEnemyInfoData newO = new OverEnemyInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    // A repeated field 2 overwrites the earlier value, so the last one on the wire
                    // wins.
                    o.killedCnt = val;
                    break;
                }
                case 3: {
                    if (o == null) {
                        OverEnemyInfoData newO = new OverEnemyInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    o.killCnt = val;
                    break;
                }
                case 4: {
                    if (o == null) {
                        OverEnemyInfoData newO = new OverEnemyInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    o.sex = val;
                    break;
                }
                case 5: {
                    if (o == null) {
                        OverEnemyInfoData newO = new OverEnemyInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.resCode = sval;
                    break;
                }
                default: {
                    if (o == null) {
                        OverEnemyInfoData newO = new OverEnemyInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    r.AppendExtensionData(o);
                    break;
                }
            }
        }
        if (o == null) {
            OverEnemyInfoData newO = new OverEnemyInfoData();
            ProtoReader.NoteObject(newO, r);
            o = newO;
        }
	return o;
    }

    /// <summary>
    /// Writes myInfo as one nested message (field 1), exp and money as varints, rankList and
    /// enemyList as one nested message per element (fields 4 and 5), teamRank as unpacked varints
    /// (field 6) and score (field 7), then extension data.
    /// </summary>
    private static void Write(OverInfoData o, ProtoWriter w) {
        if (o.GetType() != typeof (OverInfoData))
	    ThrowUnexpectedSubtype(typeof(OverInfoData), o.GetType());
        RoomCharInfoData val45 = o.myInfo;
        // A null myInfo writes nothing; a non-null one always writes the header and length prefix,
        // even when its body comes out empty.
        if (val45 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, w);
            SubItemToken token = ProtoWriter.StartSubItem(val45, w);
            Write(val45, w);
            ProtoWriter.EndSubItem(token, w);
        }
        int val46 = o.exp;
        if ((val46 != 0)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
            ProtoWriter.WriteInt32(val46, w);
        }
        int val47 = o.money;
        if ((val47 != 0)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
            ProtoWriter.WriteInt32(val47, w);
        }
        // List order is kept on the wire, so rankList entries come back in the same order when
        // read.
        List<RoomCharInfoData> valList48 = o.rankList;
        if (valList48 != null) {
            foreach (RoomCharInfoData val48 in valList48) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem(val48, w);
                Write(val48, w);
                ProtoWriter.EndSubItem(token, w);
            }
        }
        List<OverEnemyInfoData> valList49 = o.enemyList;
        if (valList49 != null) {
            foreach (OverEnemyInfoData val49 in valList49) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem(val49, w);
                Write(val49, w);
                ProtoWriter.EndSubItem(token, w);
            }
        }
        List<int> valList50 = o.teamRank;
        if (valList50 != null) {
            foreach (int val50 in valList50) {
                // Each int gets its own header, so teamRank [1, 2] becomes 0x30 0x01 0x30 0x02;
                // the reader also accepts the packed form.
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, w);
                ProtoWriter.WriteInt32(val50, w);
            }
        }
        int val51 = o.score;
        // score is field 7 but is emitted after the list fields because fields go out in number
        // order.
        if ((val51 != 0)) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, w);
            ProtoWriter.WriteInt32(val51, w);
        }
        ProtoWriter.AppendExtensionData(o, w);
    }

    /// <summary>
    /// Handles a nested message, two repeated message fields and a repeated int field that may
    /// arrive packed or unpacked.
    /// </summary>
    private static OverInfoData Read(OverInfoData o, ProtoReader r) {
        int fieldNumber;
        while ((fieldNumber = r.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    // The current myInfo is handed to the RoomCharInfoData reader inside the
                    // bounded sub-item, and its result replaces myInfo only when not null, so an
                    // existing myInfo is kept if nothing comes back.
                    RoomCharInfoData objval = o.myInfo;
                    SubItemToken token = ProtoReader.StartSubItem(r);
                    objval = Read(objval, r);
                    ProtoReader.EndSubItem(token, r);
                    RoomCharInfoData val = objval;
                    if (val != null)
                        o.myInfo = val;
                    break;
                }
                case 2: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    o.exp = val;
                    break;
                }
                case 3: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    o.money = val;
                    break;
                }
                case 4: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    List<RoomCharInfoData> val = o.rankList;
                    if (val == null)
                        val = new List<RoomCharInfoData>();
                    int fieldOuter = r.FieldNumber;
                    do {
                        // Each element starts from null, unlike myInfo, so no existing entry is
                        // passed to the reader.
                        RoomCharInfoData objval = null;
                        SubItemToken token = ProtoReader.StartSubItem(r);
                        objval = Read(objval, r);
                        ProtoReader.EndSubItem(token, r);
                        RoomCharInfoData subVal = objval;
                        val.Add(subVal);
                    } while (r.TryReadFieldHeader(fieldOuter));
                    break;
                }
                case 5: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    List<OverEnemyInfoData> val = o.enemyList;
                    if (val == null)
                        val = new List<OverEnemyInfoData>();
                    int fieldOuter = r.FieldNumber;
                    do {
                        OverEnemyInfoData objval = null;
                        SubItemToken token = ProtoReader.StartSubItem(r);
                        objval = Read(objval, r);
                        ProtoReader.EndSubItem(token, r);
                        OverEnemyInfoData subVal = objval;
                        val.Add(subVal);
                    } while (r.TryReadFieldHeader(fieldOuter));
                    break;
                }
                case 6: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    List<int> val = o.teamRank;
                    if (val == null)
                        val = new List<int>();
                    // Wire type String on field 6 means the packed form, one length-prefixed block
                    // of varints; any other wire type is the unpacked form with one header per
                    // value.
                    if (r.WireType != WireType.String) {
                        int fieldOuter = r.FieldNumber;
                        do {
                            // After each unpacked value, TryReadFieldHeader continues only while
                            // the next header is also field 6.
                            val.Add(r.ReadInt32());
                        } while (r.TryReadFieldHeader(fieldOuter));
                    } else {
                        // Packed example: 0x32 0x02 0x01 0x02 is field 6, length 2, values 1 and
                        // 2; HasSubValue returns false once the two bytes are consumed and
                        // EndSubItem closes the block.
                        SubItemToken token = ProtoReader.StartSubItem(r);
                        while (ProtoReader.HasSubValue(WireType.Variant, r))
                            val.Add(r.ReadInt32());
                        ProtoReader.EndSubItem(token, r);
                    }
                    break;
                }
                case 7: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    o.score = val;
                    break;
                }
                default: {
                    if (o == null) {
                        OverInfoData newO = new OverInfoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    r.AppendExtensionData(o);
                    break;
                }
            }
        }
        if (o == null) {
            OverInfoData newO = new OverInfoData();
            ProtoReader.NoteObject(newO, r);
            o = newO;
        }
	return o;
    }

    /// <summary>
    /// Writes id whenever it is not null (even when empty), url when non-empty, state unless it
    /// equals 1, likes and browses when non-zero, and the two flags only when true.
    /// </summary>
    private static void Write(PhotoData o, ProtoWriter w) {
        if (o.GetType() != typeof (PhotoData))
	    ThrowUnexpectedSubtype(typeof(PhotoData), o.GetType());
        string sval11 = o.id;
        if (sval11 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, w);
            ProtoWriter.WriteString(sval11, w);
        }
        string sval12 = o.url;
        if (((sval12 != null) && (sval12 != ""))) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, w);
            ProtoWriter.WriteString(sval12, w);
        }
        int val13 = o.state;
        // The default here is 1, not 0: state 1 writes nothing, while state 0 writes 0x18 0x00 and
        // state 2 writes 0x18 0x02.
        if ((val13 != 1)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
            ProtoWriter.WriteInt32(val13, w);
        }
        int val14 = o.likes;
        if ((val14 != 0)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, w);
            ProtoWriter.WriteInt32(val14, w);
        }
        int val15 = o.browses;
        if ((val15 != 0)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, w);
            ProtoWriter.WriteInt32(val15, w);
        }
        bool val16 = o.isLike;
        // false is omitted; true is written as field 6 with a single byte, giving 0x30 0x01.
        if (val16) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, w);
            ProtoWriter.WriteBoolean(val16, w);
        }
        bool val17 = o.isBrowse;
        if (val17) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, w);
            ProtoWriter.WriteBoolean(val17, w);
        }
        ProtoWriter.AppendExtensionData(o, w);
    }

    /// <summary>
    /// Assigns each of the seven fields as it appears; a field absent from the wire keeps the value
    /// the object already had.
    /// </summary>
    private static PhotoData Read(PhotoData o, ProtoReader r) {
        int fieldNumber;
        while ((fieldNumber = r.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.id = sval;
                    break;
                }
                case 2: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    string sval = r.ReadString();
                    if (sval != null)
                        o.url = sval;
                    break;
                }
                case 3: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    // With no field 3 on the wire this line never runs, so state after reading
                    // depends on what the PhotoData held beforehand, since the writer drops the
                    // value 1.
                    o.state = val;
                    break;
                }
                case 4: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    o.likes = val;
                    break;
                }
                case 5: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    int val = r.ReadInt32();
                    o.browses = val;
                    break;
                }
                case 6: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    bool val = r.ReadBoolean();
                    o.isLike = val;
                    break;
                }
                case 7: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    bool val = r.ReadBoolean();
                    o.isBrowse = val;
                    break;
                }
                default: {
                    if (o == null) {
                        PhotoData newO = new PhotoData();
                        ProtoReader.NoteObject(newO, r);
                        o = newO;
                    }
                    r.AppendExtensionData(o);
                    break;
                }
            }
        }
        if (o == null) {
            PhotoData newO = new PhotoData();
            ProtoReader.NoteObject(newO, r);
            o = newO;
        }
	return o;
    }

    /// <summary>
    /// Writes three repeated fields: addList as nested PhotoData messages (field 1), updateList as
    /// nested PhotoStateData messages (field 2) and delList as plain strings (field 3). Null lists
    /// are skipped, elements keep list order, and extension data goes last.
    /// </summary>
    private static void Write(PhotosData o, ProtoWriter w) {
        if (o.GetType() != typeof (PhotosData))
	    ThrowUnexpectedSubtype(typeof(PhotosData), o.GetType());
        List<PhotoData> valList5 = o.addList;
        if (valList5 != null) {
            foreach (PhotoData val5 in valList5) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem(val5, w);
                // The PhotoData overload is used for each element, so its defaults, such as state
                // 1, are left out inside each sub-item as well.
                Write(val5, w);
                ProtoWriter.EndSubItem(token, w);
            }
        }
        List<PhotoStateData> valList6 = o.updateList;
        if (valList6 != null) {
            foreach (PhotoStateData val6 in valList6) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem(val6, w);
                // The same start, write, end sequence applies here; the token from StartSubItem
                // must be the one passed to EndSubItem.
                Write(val6, w);
                ProtoWriter.EndSubItem(token, w);
            }
        }
        List<string> valList7 = o.delList;
        if (valList7 != null) {
            foreach (string val7 in valList7) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, w);
                // Each string is its own field-3 entry; length-delimited values cannot be packed.
                ProtoWriter.WriteString(val7, w);
            }
        }
        ProtoWriter.AppendExtensionData(o, w);
    }

}
