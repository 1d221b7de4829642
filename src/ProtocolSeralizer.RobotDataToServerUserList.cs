/*
 * Encodes and decodes netData message objects in the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as one static Write and Read overload per type inside the
 * ProtocolSeralizer type model. Each Write here checks the exact runtime type and emits fields in
 * ascending field-number order. Zero numbers and null or empty strings are mostly skipped, with
 * RoomInfo as the exception. Nested objects and list items go out as length-delimited sub-items
 * between StartSubItem and EndSubItem, and stored unknown fields are replayed last. Each Read
 * loops over field headers until the reader reports 0, creates its target lazily on the first
 * field, dispatches on field number and keeps unrecognised fields as extension data. RoomData and
 * ServerUserList call the SnakeData, FoodData and ServerUsersData overloads for their nested
 * items, so the token pairs around those calls must stay matched.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtocolSeralizer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills instance, or a new RobotData when instance is null, from the current message or
    /// sub-item. Passing an existing object merges: only fields present in the stream are
    /// overwritten. A field the writer left out for being 0 or empty keeps its old value instead of
    /// being reset. For example, an instance with lv 7 read from bytes 0x08 0x05 ends with id 5 and
    /// lv still 7.
    /// </summary>
    private static global::netData.RobotData Read(global::netData.RobotData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop. Each pass must consume exactly one field's value, either in a case or
        // through AppendExtensionData, or the next header read would land inside that value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The object is only created when a first field arrives. NoteObject registers
                    // it with the reader for protobuf-net's reference tracking before any member
                    // is filled. This same block recurs in every case because any field number may
                    // come first.
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Int32 values arrive as varints: the bytes 0x96 0x01 decode to 150. A
                    // negative id is sent as a ten-byte varint and still decodes back to the same
                    // int.
                    instance.id = source.ReadInt32();
                    continue;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Only a non-null result replaces name. A zero-length value is stored as the
                    // empty string rather than skipped.
                    var x2 = source.ReadString();
                    if ((x2 != null)) instance.name = x2;
                    continue;
                case 3:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.sex = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.bodyRes = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.headRes = source.ReadInt32();
                    continue;
                case 6:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.lightRes = source.ReadInt32();
                    continue;
                case 7:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.tipRes = source.ReadInt32();
                    continue;
                case 8:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.eyeRes = source.ReadInt32();
                    continue;
                case 9:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ghostRes = source.ReadInt32();
                    continue;
                case 10:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.lv = source.ReadInt32();
                    continue;
                case 11:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.region = source.ReadInt32();
                    continue;
                case 12:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x12 = source.ReadString();
                    if ((x12 != null)) instance.headUrl = x12;
                    continue;
                // Any field number without a case, such as field 13, is kept on the object as raw
                // extension data instead of being dropped. AppendExtensionData also consumes the
                // value so the header loop stays in step. The break leaves only the switch, so the
                // while loop goes on just as with continue.
                default:
                    if ((instance == null))
                    {
                        instance = new global::netData.RobotData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message or sub-item never enters a case, so this still produces a RobotData. A
        // caller passing null therefore always gets a non-null object back.
        if ((instance == null))
        {
            instance = new global::netData.RobotData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Serialises the twelve RoomCharInfoData fields in field-number order, leaving out ints equal
    /// to 0 and strings that are null or empty. A reader then finds them absent and leaves its
    /// target's members as they were. For example, myRank 3 and name "ab" with every other field
    /// unset produce the bytes 0x08 0x03 0x12 0x02 'a' 'b'.
    /// </summary>
    private static void Write(global::netData.RoomCharInfoData instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact RoomCharInfoData type is accepted, and a derived runtime type throws
        // through ThrowUnexpectedSubtype. A null instance fails even earlier with
        // NullReferenceException from GetType, so callers must pass a non-null object.
        if ((((object)instance).GetType() != typeof(global::netData.RoomCharInfoData))) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.RoomCharInfoData), ((object)instance).GetType());
        int x1 = instance.myRank;
        // default(int) is 0, so a rank of 0 is not written at all. Any other value, negatives
        // included, goes out as tag byte 0x08, which is field 1 shifted left three with wire type
        // 0, followed by the varint.
        if ((x1 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x1, dest);
        }
        string x2 = instance.name;
        // Null and "" take the same empty branch, so on the wire an empty name cannot be told
        // apart from a missing one.
        if ((x2 == null)) { }
        else if ((x2 == "")) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x2, dest);
        }
        int x3 = instance.foodLength;
        if ((x3 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x3, dest);
        }
        int x4 = instance.lv;
        if ((x4 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x4, dest);
        }
        int x5 = instance.serialKill;
        if ((x5 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x5, dest);
        }
        int x6 = instance.killTotal;
        if ((x6 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x6, dest);
        }
        // resCode follows the same null-or-empty rule as name and is tagged 0x3A, which is (7 <<
        // 3) | 2.
        string x7 = instance.resCode;
        if ((x7 == null)) { }
        else if ((x7 == "")) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x7, dest);
        }
        int x8 = instance.foodMaxLength;
        if ((x8 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x8, dest);
        }
        int x9 = instance.sex;
        if ((x9 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x9, dest);
        }
        int x10 = instance.killedTotal;
        if ((x10 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x10, dest);
        }
        int x11 = instance.teamId;
        if ((x11 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x11, dest);
        }
        string x12 = instance.cid;
        if ((x12 == null)) { }
        else if ((x12 == "")) { }
        else
        {
            // Field 12 with the length-delimited wire type gives tag byte (12 << 3) | 2 = 0x62.
            // All field numbers in these writers stay below 16, so each header fits in a single
            // byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x12, dest);
        }
        // Written after all known fields, so unknown fields kept by an earlier Read come out after
        // field 12 whatever their own numbers are. Protobuf readers accept fields in any order, so
        // this still decodes.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors the Write above: each field number maps back to the same member. Reading into a
    /// reused object keeps stale values for any member that was 0 or empty when written, because
    /// such fields never appear in the stream.
    /// </summary>
    private static global::netData.RoomCharInfoData Read(global::netData.RoomCharInfoData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.myRank = source.ReadInt32();
                    continue;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x2 = source.ReadString();
                    if ((x2 != null)) instance.name = x2;
                    continue;
                case 3:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.foodLength = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.lv = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.serialKill = source.ReadInt32();
                    continue;
                case 6:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.killTotal = source.ReadInt32();
                    continue;
                case 7:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x7 = source.ReadString();
                    if ((x7 != null)) instance.resCode = x7;
                    continue;
                case 8:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.foodMaxLength = source.ReadInt32();
                    continue;
                case 9:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.sex = source.ReadInt32();
                    continue;
                case 10:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.killedTotal = source.ReadInt32();
                    continue;
                case 11:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.teamId = source.ReadInt32();
                    continue;
                case 12:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x12 = source.ReadString();
                    if ((x12 != null)) instance.cid = x12;
                    continue;
                default:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomCharInfoData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Unknown numbers here are kept on the RoomCharInfoData instance and written
                    // back by the AppendExtensionData call at the end of its Write.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // A RoomCharInfoData whose every field was 0 or empty is written with no bytes at all. It
        // reaches this point without entering the loop and is created here.
        if ((instance == null))
        {
            instance = new global::netData.RoomCharInfoData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes scalar fields as varints, and the snake, the snake list and the food list as
    /// length-delimited sub-messages. id is a long and goes through WriteInt64, so values beyond
    /// int range survive. Each list element becomes its own field-4 or field-5 entry in list order
    /// rather than one packed block. A null list and an empty list therefore both write nothing and
    /// look the same on the wire.
    /// </summary>
    private static void Write(global::netData.RoomData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((((object)instance).GetType() != typeof(global::netData.RoomData))) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.RoomData), ((object)instance).GetType());
        long x1 = instance.id;
        if ((x1 != default(long)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(x1, dest);
        }
        int x2 = instance.tempId;
        if ((x2 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x2, dest);
        }
        // A null mySnake writes no field 3. Otherwise the header is written first, and
        // StartSubItem opens a length-delimited scope whose length is settled by EndSubItem after
        // the SnakeData overload has written the body. The token from StartSubItem must go to the
        // matching EndSubItem.
        global::netData.SnakeData x3 = instance.mySnake;
        if ((x3 == null)) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tok3 = ProtoBuf.ProtoWriter.StartSubItem(x3, dest);
            Write(x3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok3, dest);
        }
        global::System.Collections.Generic.List<global::netData.SnakeData> x4 = instance.snakeList;
        if ((x4 == null)) { }
        else
        {
            global::System.Collections.Generic.List<global::netData.SnakeData> list = x4;
            // Each element gets its own field-4 header and sub-item, so three snakes produce three
            // consecutive field-4 entries in the same order as snakeList.
            foreach (global::netData.SnakeData item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<global::netData.FoodData> x5 = instance.foodList;
        if ((x5 == null)) { }
        else
        {
            global::System.Collections.Generic.List<global::netData.FoodData> list1 = x5;
            // Uses the same per-element layout as snakeList, under field 5 and through the
            // FoodData overload.
            foreach (global::netData.FoodData item1 in list1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(item1, dest);
                Write(item1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
            }
        }
        // overTime and teamId follow the skip-when-zero rule, so a 0 in either is not sent.
        int x6 = instance.overTime;
        if ((x6 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x6, dest);
        }
        int x7 = instance.teamId;
        if ((x7 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x7, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads scalars directly and nested messages between StartSubItem and EndSubItem. Those calls
    /// bound the nested Read to the sub-item's length, so its own header loop gets 0 at the end of
    /// the sub-item and control returns here for the next RoomData field.
    /// </summary>
    private static global::netData.RoomData Read(global::netData.RoomData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.id = source.ReadInt64();
                    continue;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.tempId = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The current mySnake is passed in, so field 3 merges into the existing snake
                    // object instead of starting from scratch. The result is stored back only when
                    // it is non-null. If field 3 appears twice, the second occurrence merges into
                    // the object stored by the first.
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::netData.SnakeData x3 = Read(instance.mySnake, source);
                    ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    if ((x3 != null)) instance.mySnake = x3;
                    continue;
                case 4:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x4z = instance.snakeList;
                    if ((x4z == null)) x4z = new global::System.Collections.Generic.List<global::netData.SnakeData>();
                    // The do-while reads one element per pass. TryReadFieldHeader then consumes
                    // the next header only if it is field 4 again, so a run of consecutive field-4
                    // entries is gathered in one visit to this case. Any other header is left for
                    // the outer loop's ReadFieldHeader.
                    int read = fieldNumber;
                    do
                    {
                        var x4 = x4z;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null reads each element into a new SnakeData, so elements are
                        // appended as separate objects rather than merged into one.
                        global::netData.SnakeData tmp = Read((global::netData.SnakeData)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        x4.Add(tmp);
                    }
                    while (source.TryReadFieldHeader(read));
                    continue;
                case 5:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x5z = instance.foodList;
                    if ((x5z == null)) x5z = new global::System.Collections.Generic.List<global::netData.FoodData>();
                    // Uses the same run-gathering pattern as field 4, here with FoodData elements
                    // and the FoodData Read overload.
                    int read1 = fieldNumber;
                    do
                    {
                        var x5 = x5z;
                        ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::netData.FoodData tmp1 = Read((global::netData.FoodData)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        x5.Add(tmp1);
                    }
                    while (source.TryReadFieldHeader(read1));
                    continue;
                case 6:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.overTime = source.ReadInt32();
                    continue;
                case 7:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.teamId = source.ReadInt32();
                    continue;
                default:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // A RoomData with every field 0, null or empty is written as zero bytes, and this branch
        // still turns it into a new object.
        if ((instance == null))
        {
            instance = new global::netData.RoomData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Unlike the other writers here, roomType and roomTime are written unconditionally, 0
    /// included. roomName is skipped only when null, so an empty roomName still goes out as field 1
    /// with length 0, as the bytes 0x0A 0x00. password follows the usual rule and is omitted when
    /// null or empty.
    /// </summary>
    private static void Write(global::netData.RoomInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((((object)instance).GetType() != typeof(global::netData.RoomInfo))) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.RoomInfo), ((object)instance).GetType());
        string x1 = instance.roomName;
        if ((x1 == null)) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x1, dest);
        }
        int x2 = instance.roomType;
        // Because this field is always present, roomType 0 yields the bytes 0x10 0x00. roomTime 0
        // then follows as 0x18 0x00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x2, dest);
        int x3 = instance.roomTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x3, dest);
        string x4 = instance.password;
        if ((x4 == null)) { }
        else if ((x4 == "")) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Data produced by the Write above always carries fields 2 and 3. Reading it into an existing
    /// RoomInfo therefore overwrites roomType and roomTime every time, while roomName and password
    /// keep their old values when absent.
    /// </summary>
    private static global::netData.RoomInfo Read(global::netData.RoomInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x1 = source.ReadString();
                    if ((x1 != null)) instance.roomName = x1;
                    continue;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.roomType = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.roomTime = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // A zero-length password read from the stream becomes "" here, though the
                    // writer above never emits an empty one.
                    var x4 = source.ReadString();
                    if ((x4 != null)) instance.password = x4;
                    continue;
                default:
                    if ((instance == null))
                    {
                        instance = new global::netData.RoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if ((instance == null))
        {
            instance = new global::netData.RoomInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes two long fields, each as a varint and only when non-zero. With cid and sign both 0,
    /// the message contains nothing but any stored extension data.
    /// </summary>
    private static void Write(global::netData.ServerConnData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((((object)instance).GetType() != typeof(global::netData.ServerConnData))) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.ServerConnData), ((object)instance).GetType());
        long x1 = instance.cid;
        if ((x1 != default(long)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(x1, dest);
        }
        // WriteInt64 does not zigzag-encode, so a negative sign takes the full ten varint bytes
        // while small positive values take one or two.
        long x2 = instance.sign;
        if ((x2 != default(long)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(x2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Both fields are read with ReadInt64 to match the 64-bit writes, so values outside int range
    /// round-trip. An absent field leaves the target's current value in place.
    /// </summary>
    private static global::netData.ServerConnData Read(global::netData.ServerConnData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerConnData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.cid = source.ReadInt64();
                    continue;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerConnData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.sign = source.ReadInt64();
                    continue;
                default:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerConnData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if ((instance == null))
        {
            instance = new global::netData.ServerConnData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// The strings ip, sign and url are omitted when null or empty, and port and udp when 0, with
    /// fields written in order 1 to 5. For example, ip "a" with port 80 and the rest unset gives
    /// 0x0A 0x01 'a' 0x10 0x50.
    /// </summary>
    private static void Write(global::netData.ServerIpData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((((object)instance).GetType() != typeof(global::netData.ServerIpData))) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.ServerIpData), ((object)instance).GetType());
        string x1 = instance.ip;
        if ((x1 == null)) { }
        else if ((x1 == "")) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x1, dest);
        }
        int x2 = instance.port;
        if ((x2 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x2, dest);
        }
        string x3 = instance.sign;
        if ((x3 == null)) { }
        else if ((x3 == "")) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x3, dest);
        }
        int x4 = instance.udp;
        if ((x4 != default(int)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x4, dest);
        }
        string x5 = instance.url;
        if ((x5 == null)) { }
        else if ((x5 == "")) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(x5, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the five fields back by number. The string fields replace the current value only on a
    /// non-null read, and port and udp are overwritten whenever their field appears.
    /// </summary>
    private static global::netData.ServerIpData Read(global::netData.ServerIpData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerIpData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x1 = source.ReadString();
                    if ((x1 != null)) instance.ip = x1;
                    continue;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerIpData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.port = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerIpData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x3 = source.ReadString();
                    if ((x3 != null)) instance.sign = x3;
                    continue;
                case 4:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerIpData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.udp = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerIpData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x5 = source.ReadString();
                    if ((x5 != null)) instance.url = x5;
                    continue;
                default:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerIpData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if ((instance == null))
        {
            instance = new global::netData.ServerIpData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// The whole message is the transferData list. Each entry is a field-1 length-delimited
    /// sub-item written by the ServerUsersData overload, in list order. A null list and an empty
    /// list both leave only the extension data.
    /// </summary>
    private static void Write(global::netData.ServerUserList instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((((object)instance).GetType() != typeof(global::netData.ServerUserList))) TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.ServerUserList), ((object)instance).GetType());
        global::System.Collections.Generic.List<global::netData.ServerUsersData> x1 = instance.transferData;
        if ((x1 == null)) { }
        else
        {
            global::System.Collections.Generic.List<global::netData.ServerUsersData> list = x1;
            foreach (global::netData.ServerUsersData item in list)
            {
                // The header comes before StartSubItem for every entry, so each item carries its
                // own tag byte 0x0A and length prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Consecutive field-1 entries are gathered in one pass of the do-while below. Entries
    /// separated by another field number start a new visit to case 1 from the outer loop.
    /// </summary>
    private static global::netData.ServerUserList Read(global::netData.ServerUserList instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerUserList();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var x1 = instance.transferData;
                    if ((x1 == null)) x1 = new global::System.Collections.Generic.List<global::netData.ServerUsersData>();
                    // read holds the field number 1 so TryReadFieldHeader keeps consuming headers
                    // only while they repeat this field.
                    int read = fieldNumber;
                    do
                    {
                        var x2 = x1;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry is read into a new object through a null argument. Its
                        // sub-item scope must be closed with the same token before the next header
                        // is tried, or TryReadFieldHeader would start inside the unfinished entry.
                        global::netData.ServerUsersData tmp = Read((global::netData.ServerUsersData)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        x2.Add(tmp);
                    }
                    while (source.TryReadFieldHeader(read));
                    continue;
                default:
                    if ((instance == null))
                    {
                        instance = new global::netData.ServerUserList();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty ServerUserList message never enters a case, so the object is created here, and
        // the caller always receives a non-null result.
        if ((instance == null))
        {
            instance = new global::netData.ServerUserList();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
