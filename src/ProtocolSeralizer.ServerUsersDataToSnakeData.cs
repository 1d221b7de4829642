/*
 * Converts several netData message types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as part of the ProtocolSeralizer type model. Each
 * Write overload first requires the exact declared type. It then emits every field as a header
 * carrying the field number and wire type, followed by the value. Nested messages are written
 * through the matching Write overload inside a length-prefixed sub-item, and any stored unknown
 * fields are appended last. Each Read overload loops over field headers, creating its object only
 * when needed and registering it with NoteObject, and sends unknown field numbers to extension
 * data so a later Write can emit them again.
 */
using System;
using System.Collections.Generic;

using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class ProtocolSeralizer : TypeModel {
    /// <summary>
    /// Emits sid even when it is zero, then one field-2 record per uidList entry, then any kept
    /// unknown fields. When this message is nested, the caller wraps the call in a sub-item, as the
    /// SnakeData writer below does for its MapPointData points.
    /// </summary>
    private static void Write(global::netData.ServerUsersData obj, ProtoWriter dest) {
        // Only the exact class is accepted. A derived instance makes ThrowUnexpectedSubtype raise,
        // because this writer knows only the base class's fields and any extra data a subclass
        // holds would otherwise be lost without notice.
        if (obj.GetType() != typeof(global::netData.ServerUsersData)) ThrowUnexpectedSubtype(typeof(global::netData.ServerUsersData), obj.GetType());
        {   // sid
            int val0 = obj.sid;
            // The header for field 1 with varint wire type is the byte (1 << 3) | 0 = 8, so sid =
            // 5 is written as 0x08 0x05. A zero sid still costs these two bytes, because this
            // field has no default check.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val0, dest);
        }
        {   // uidList
            List<string> val0 = obj.uidList;
            // A null list writes nothing, the same as an empty one, so a reader cannot tell the
            // two apart. Each string gets its own header, so three uids produce three separate
            // field-2 records.
            if (val0 != null) { foreach (var val1 in val0) { // uidList
                // The header for field 2 with length-delimited wire type is (2 << 3) | 2 = 0x12,
                // which precedes every uid string.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(val1, dest);
                }
            }
        }

        // Writes back fields that an earlier Read kept because their numbers were unknown, so a
        // message passing through this code keeps data it does not understand. These fields come
        // after all known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Merges fields from source into obj, or into a new ServerUsersData when obj is null, and
    /// returns that instance. A repeated sid keeps the last value seen, and uid entries are added
    /// to the existing uidList instance.
    /// </summary>
    private static global::netData.ServerUsersData Read(global::netData.ServerUsersData obj, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the input or at the end of the current sub-item,
        // and that ends the loop. Real field numbers are positive, so the test > 0 admits every
        // one of them.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)  {
                case 1 : {
                    // The object is made only when a field arrives, and NoteObject registers it
                    // with the reader as the instance for this position. Every case repeats this
                    // check because any field can be the first one in the stream.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ServerUsersData(), source);
                    {   // sid
                        {
                            // If field 1 appears more than once, each read overwrites the last, so
                            // the final occurrence wins, as protobuf merge rules give for scalars.
                            int val1 = source.ReadInt32();
                            obj.sid = val1;
                        }
                    }

                    break;
                }
                case 2 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ServerUsersData(), source);
                    {   // uidList
                        List<string> val0 = obj.uidList;
                        if (val0 == null) val0 = new List<string>();
                        // The header already read is for field 2, so one string is read first. The
                        // loop then continues while the next header is also field 2.
                        // TryReadFieldHeader leaves a different header for the outer while, so the
                        // input 2, 2, 1 reads two uids here and sid on the next outer pass.
                        do {
                            string val1 = source.ReadString();
                            val0.Add(val1);
                        } while (source.TryReadFieldHeader(2));
                    }

                    break;
                }
                default : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ServerUsersData(), source);
                    // An unrecognised field number is kept as raw data on obj rather than dropped,
                    // and this is what AppendExtensionData in Write later emits again.
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Input with no headers still produces a new, registered object, so this method never
        // returns null.
        if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ServerUsersData(), source);
        return obj;
    }
    /// <summary>
    /// Each numeric field is skipped when it is zero, unlike sid above. A ShareData whose fields
    /// are all zero writes only its extension data, which may be nothing at all.
    /// </summary>
    private static void Write(global::netData.ShareData obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(global::netData.ShareData)) ThrowUnexpectedSubtype(typeof(global::netData.ShareData), obj.GetType());
        {   // totleNum
            int val0 = obj.totleNum;
            // A zero totleNum is not written, so after a round trip the reader holds whatever a
            // newly created ShareData starts with for this field. The same applies to each of the
            // four fields that follow.
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // WriteInt32 uses a plain varint, so small positive counts take one byte, while a
                // negative value takes ten bytes because it is sign-extended to 64 bits.
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // dayNum
            int val0 = obj.dayNum;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // refreshTime
            long val0 = obj.refreshTime;
            // The header is (3 << 3) | 0 = 0x18. A refreshTime of 300 then encodes as 0xAC 0x02:
            // the low seven bits 0x2C with the continuation bit set, followed by 300 >> 7 = 2.
            if (val0 != default(long)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val0, dest);
            }
        }
        {   // clickShare
            int val0 = obj.clickShare;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // clickDown
            int val0 = obj.clickDown;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A field that is missing from the input keeps the value obj already had, or the initial value
    /// of a new object. This is how the fields omitted by the zero-skipping writer come back.
    /// </summary>
    private static global::netData.ShareData Read(global::netData.ShareData obj, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)  {
                case 1 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ShareData(), source);
                    {   // totleNum
                        {
                            int val1 = source.ReadInt32();
                            obj.totleNum = val1;
                        }
                    }

                    break;
                }
                case 2 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ShareData(), source);
                    {   // dayNum
                        {
                            int val1 = source.ReadInt32();
                            obj.dayNum = val1;
                        }
                    }

                    break;
                }
                case 3 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ShareData(), source);
                    {   // refreshTime
                        {
                            // Field 3 is the only 64-bit field in ShareData. It is read with
                            // ReadInt64 to match the long that WriteInt64 wrote.
                            long val1 = source.ReadInt64();
                            obj.refreshTime = val1;
                        }
                    }

                    break;
                }
                case 4 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ShareData(), source);
                    {   // clickShare
                        {
                            int val1 = source.ReadInt32();
                            obj.clickShare = val1;
                        }
                    }

                    break;
                }
                case 5 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ShareData(), source);
                    {   // clickDown
                        {
                            int val1 = source.ReadInt32();
                            obj.clickDown = val1;
                        }
                    }

                    break;
                }
                default : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ShareData(), source);
                    // Unknown fields are kept here, so a ShareData from a peer with extra fields
                    // writes them back out after the five known fields.
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::netData.ShareData(), source);
        return obj;
    }
    /// <summary>
    /// regTime and nowTime are written even when zero. Each of the four int lists is written one
    /// varint record per element, in unpacked form; the matching Read accepts both this form and
    /// the packed one.
    /// </summary>
    private static void Write(global::netData.SignsData obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(global::netData.SignsData)) ThrowUnexpectedSubtype(typeof(global::netData.SignsData), obj.GetType());
        {   // regTime
            int val0 = obj.regTime;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val0, dest);
        }
        {   // nowTime
            int val0 = obj.nowTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val0, dest);
        }
        {   // daylist
            List<int> val0 = obj.daylist;
            // The list daylist [1, 2] becomes 0x18 0x01 0x18 0x02, with the header (3 << 3) | 0 =
            // 0x18 repeated before each element.
            if (val0 != null) { foreach (var val1 in val0) { // daylist
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val1, dest);
                }
            }
        }
        {   // getList
            List<int> val0 = obj.getList;
            if (val0 != null) { foreach (var val1 in val0) { // getList
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val1, dest);
                }
            }
        }
        {   // dayBeforelist
            List<int> val0 = obj.dayBeforelist;
            if (val0 != null) { foreach (var val1 in val0) { // dayBeforelist
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val1, dest);
                }
            }
        }
        {   // getBeforeList
            List<int> val0 = obj.getBeforeList;
            if (val0 != null) { foreach (var val1 in val0) { // getBeforeList
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val1, dest);
                }
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Merges into obj or into a new SignsData. The two scalar fields overwrite their values, and
    /// each of the four list fields adds entries to its existing list instance, whichever encoding
    /// the sender used.
    /// </summary>
    private static global::netData.SignsData Read(global::netData.SignsData obj, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)  {
                case 1 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
                    {   // regTime
                        {
                            int val1 = source.ReadInt32();
                            obj.regTime = val1;
                        }
                    }

                    break;
                }
                case 2 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
                    {   // nowTime
                        {
                            int val1 = source.ReadInt32();
                            obj.nowTime = val1;
                        }
                    }

                    break;
                }
                case 3 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
                    {   // daylist
                        List<int> val0 = obj.daylist;
                        if (val0 == null) val0 = new List<int>();
                        // A numeric list arriving with WireType.String is in packed encoding: one
                        // length-prefixed block holding the varints back to back, as protobuf
                        // writers produce for packed repeated fields.
                        if (source.WireType == WireType.String) { SubItemToken j;
                            // StartSubItem reads the block length and limits reading to that
                            // block. HasSubValue turns false at the limit, and EndSubItem returns
                            // the reader to the enclosing message.
                            j = ProtoReader.StartSubItem(source);
                            // The packed bytes 0x1A 0x02 0x01 0x02 give daylist entries 1 and 2:
                            // the header (3 << 3) | 2 = 0x1A, a length of 2, then two one-byte
                            // varints. An empty block adds nothing.
                            while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                int k;
                                k = source.ReadInt32();
                                val0.Add(k);
                            }
                            ProtoReader.EndSubItem(j, source);
                        } else {
                            // In unpacked form the header just read belongs to one element, and
                            // any directly following field-3 records are taken in the same pass.
                            do {
                                int val1 = source.ReadInt32();
                                val0.Add(val1);
                            } while (source.TryReadFieldHeader(3));
                        }
                    }

                    break;
                }
                case 4 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
                    {   // getList
                        List<int> val0 = obj.getList;
                        if (val0 == null) val0 = new List<int>();
                        // This field uses the same packed-or-unpacked choice as daylist, here for
                        // field 4. The repeat loop below checks for field 4, so a following
                        // field-3 record is left for the outer loop.
                        if (source.WireType == WireType.String) { SubItemToken j;
                            j = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                int k;
                                k = source.ReadInt32();
                                val0.Add(k);
                            }
                            ProtoReader.EndSubItem(j, source);
                        } else {
                            do {
                                int val1 = source.ReadInt32();
                                val0.Add(val1);
                            } while (source.TryReadFieldHeader(4));
                        }
                    }

                    break;
                }
                case 5 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
                    {   // dayBeforelist
                        List<int> val0 = obj.dayBeforelist;
                        if (val0 == null) val0 = new List<int>();
                        // This field uses the same handling for field 5. Packed and unpacked
                        // records for the same field may even alternate in one stream, and each
                        // one adds to the same list.
                        if (source.WireType == WireType.String) { SubItemToken j;
                            j = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                int k;
                                k = source.ReadInt32();
                                val0.Add(k);
                            }
                            ProtoReader.EndSubItem(j, source);
                        } else {
                            do {
                                int val1 = source.ReadInt32();
                                val0.Add(val1);
                            } while (source.TryReadFieldHeader(5));
                        }
                    }

                    break;
                }
                case 6 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
                    {   // getBeforeList
                        List<int> val0 = obj.getBeforeList;
                        if (val0 == null) val0 = new List<int>();
                        // This field uses the same handling for field 6, the last list in
                        // SignsData.
                        if (source.WireType == WireType.String) { SubItemToken j;
                            j = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                int k;
                                k = source.ReadInt32();
                                val0.Add(k);
                            }
                            ProtoReader.EndSubItem(j, source);
                        } else {
                            do {
                                int val1 = source.ReadInt32();
                                val0.Add(val1);
                            } while (source.TryReadFieldHeader(6));
                        }
                    }

                    break;
                }
                default : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SignsData(), source);
        return obj;
    }
    /// <summary>
    /// Each robotList entry is written as a nested message: a field-1 length-delimited header, then
    /// the RobotData's own fields through its Write overload, bounded by a sub-item.
    /// </summary>
    private static void Write(global::netData.SingleCharsData obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(global::netData.SingleCharsData)) ThrowUnexpectedSubtype(typeof(global::netData.SingleCharsData), obj.GetType());
        {   // robotList
            List<global::netData.RobotData> val0 = obj.robotList;
            if (val0 != null) { foreach (var val1 in val0) { // robotList
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The token from StartSubItem pairs it with EndSubItem. EndSubItem completes the
                // length prefix for the bytes written between the two calls, so the calls must
                // stay balanced around the nested Write.
                var token1 = ProtoWriter.StartSubItem(val1, dest);
                Write(val1, dest);
                ProtoWriter.EndSubItem(token1, dest);
                }
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads robotList entries one nested message at a time. Unknown fields of SingleCharsData
    /// itself go to its extension data, while those of each robot are handled by the RobotData
    /// reader.
    /// </summary>
    private static global::netData.SingleCharsData Read(global::netData.SingleCharsData obj, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)  {
                case 1 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SingleCharsData(), source);
                    {   // robotList
                        List<global::netData.RobotData> val0 = obj.robotList;
                        if (val0 == null) val0 = new List<global::netData.RobotData>();
                        do {
                            // Passing null makes the RobotData reader create a fresh object for
                            // each element, so entries never merge into one another. The sub-item
                            // bounds the nested read, and its inner loop stops when
                            // ReadFieldHeader returns 0 at the element's end.
                            var token1 = ProtoReader.StartSubItem(source);global::netData.RobotData val1 = Read((global::netData.RobotData) null, source);ProtoReader.EndSubItem(token1, source);
                            val0.Add(val1);
                        } while (source.TryReadFieldHeader(1));
                    }

                    break;
                }
                default : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SingleCharsData(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SingleCharsData(), source);
        return obj;
    }
    /// <summary>
    /// Writes three lists: updateList and equipList as nested messages in fields 1 and 3, and
    /// delList as unpacked int64 varints in field 2, followed by any extension data.
    /// </summary>
    private static void Write(global::netData.SkinsData obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(global::netData.SkinsData)) ThrowUnexpectedSubtype(typeof(global::netData.SkinsData), obj.GetType());
        {   // updateList
            List<global::netData.ItemData> val0 = obj.updateList;
            if (val0 != null) { foreach (var val1 in val0) { // updateList
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var token1 = ProtoWriter.StartSubItem(val1, dest);
                Write(val1, dest);
                ProtoWriter.EndSubItem(token1, dest);
                }
            }
        }
        {   // delList
            List<long> val0 = obj.delList;
            if (val0 != null) { foreach (var val1 in val0) { // delList
                // Each delList entry is one field-2 varint record. The header (2 << 3) | 0 = 0x10
                // repeats before every id.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val1, dest);
                }
            }
        }
        {   // equipList
            List<global::netData.EquipData> val0 = obj.equipList;
            if (val0 != null) { foreach (var val1 in val0) { // equipList
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                var token1 = ProtoWriter.StartSubItem(val1, dest);
                Write(val1, dest);
                ProtoWriter.EndSubItem(token1, dest);
                }
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Merges into obj or into a new SkinsData. Each list field adds to its existing list instance,
    /// and each nested element is read into its own new object.
    /// </summary>
    private static global::netData.SkinsData Read(global::netData.SkinsData obj, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)  {
                case 1 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SkinsData(), source);
                    {   // updateList
                        List<global::netData.ItemData> val0 = obj.updateList;
                        if (val0 == null) val0 = new List<global::netData.ItemData>();
                        do {
                            var token1 = ProtoReader.StartSubItem(source);global::netData.ItemData val1 = Read((global::netData.ItemData) null, source);ProtoReader.EndSubItem(token1, source);
                            val0.Add(val1);
                        } while (source.TryReadFieldHeader(1));
                    }

                    break;
                }
                case 2 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SkinsData(), source);
                    {   // delList
                        List<long> val0 = obj.delList;
                        if (val0 == null) val0 = new List<long>();
                        // delList is the only scalar list in SkinsData, so it alone accepts the
                        // packed form. The message lists in fields 1 and 3 are always
                        // length-delimited per element.
                        if (source.WireType == WireType.String) { SubItemToken j;
                            j = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                long k;
                                k = source.ReadInt64();
                                val0.Add(k);
                            }
                            ProtoReader.EndSubItem(j, source);
                        } else {
                            do {
                                long val1 = source.ReadInt64();
                                val0.Add(val1);
                            } while (source.TryReadFieldHeader(2));
                        }
                    }

                    break;
                }
                case 3 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SkinsData(), source);
                    {   // equipList
                        List<global::netData.EquipData> val0 = obj.equipList;
                        if (val0 == null) val0 = new List<global::netData.EquipData>();
                        do {
                            // Like updateList, each EquipData is read fresh through its own
                            // overload and bounded by a sub-item, so the inner loop cannot consume
                            // the outer message's fields.
                            var token1 = ProtoReader.StartSubItem(source);global::netData.EquipData val1 = Read((global::netData.EquipData) null, source);ProtoReader.EndSubItem(token1, source);
                            val0.Add(val1);
                        } while (source.TryReadFieldHeader(3));
                    }

                    break;
                }
                default : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SkinsData(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SkinsData(), source);
        return obj;
    }
    /// <summary>
    /// Each of the six string fields is written only when it is neither null nor empty. A reader
    /// therefore gets null and "" back the same way, as the initial value of the field in a newly
    /// created object.
    /// </summary>
    private static void Write(global::netData.SmsRegisterData obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(global::netData.SmsRegisterData)) ThrowUnexpectedSubtype(typeof(global::netData.SmsRegisterData), obj.GetType());
        {   // uid
            string val0 = obj.uid;
            if (!string.IsNullOrEmpty(val0)) {
                // The header is (1 << 3) | 2 = 0x0A. A uid of "ab" encodes as 0x0A 0x02 followed
                // by its two UTF-8 bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }
        {   // token
            string val0 = obj.token;
            if (!string.IsNullOrEmpty(val0)) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }
        {   // smstoken
            string val0 = obj.smstoken;
            if (!string.IsNullOrEmpty(val0)) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }
        {   // mobile
            string val0 = obj.mobile;
            if (!string.IsNullOrEmpty(val0)) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }
        {   // smsCode
            string val0 = obj.smsCode;
            if (!string.IsNullOrEmpty(val0)) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }
        {   // key
            string val0 = obj.key;
            if (!string.IsNullOrEmpty(val0)) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Merges into obj or into a new SmsRegisterData. Each of the six string fields takes the last
    /// value read, and any other field number goes to extension data.
    /// </summary>
    private static global::netData.SmsRegisterData Read(global::netData.SmsRegisterData obj, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)  {
                case 1 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
                    {   // uid
                        {
                            string val1 = source.ReadString();
                            // The null check keeps the current uid if the reader returns null, so
                            // a present field replaces the value only when text was read. The same
                            // guard repeats for the other five strings.
                            if (val1 != null) { obj.uid = val1; }
                        }
                    }

                    break;
                }
                case 2 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
                    {   // token
                        {
                            string val1 = source.ReadString();
                            if (val1 != null) { obj.token = val1; }
                        }
                    }

                    break;
                }
                case 3 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
                    {   // smstoken
                        {
                            string val1 = source.ReadString();
                            if (val1 != null) { obj.smstoken = val1; }
                        }
                    }

                    break;
                }
                case 4 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
                    {   // mobile
                        {
                            string val1 = source.ReadString();
                            if (val1 != null) { obj.mobile = val1; }
                        }
                    }

                    break;
                }
                case 5 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
                    {   // smsCode
                        {
                            string val1 = source.ReadString();
                            if (val1 != null) { obj.smsCode = val1; }
                        }
                    }

                    break;
                }
                case 6 : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
                    {   // key
                        {
                            string val1 = source.ReadString();
                            if (val1 != null) { obj.key = val1; }
                        }
                    }

                    break;
                }
                default : {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::netData.SmsRegisterData(), source);
        return obj;
    }
    /// <summary>
    /// Writes up to fifteen fields: scalars skipped at their default, name skipped when null or
    /// empty, headPoint skipped when null, and roadMap written one nested record per point.
    /// </summary>
    private static void Write(global::netData.SnakeData obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(global::netData.SnakeData)) ThrowUnexpectedSubtype(typeof(global::netData.SnakeData), obj.GetType());
        {   // id
            int val0 = obj.id;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // name
            string val0 = obj.name;
            if (!string.IsNullOrEmpty(val0)) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }
        {   // length
            int val0 = obj.length;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // bodyRes
            int val0 = obj.bodyRes;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // headRes
            int val0 = obj.headRes;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // lightRes
            int val0 = obj.lightRes;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // tipRes
            int val0 = obj.tipRes;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // headPoint
            // headPoint is a nested MapPointData written as field 8. The same Write overload for
            // MapPointData serves each roadMap point in field 10.
            global::netData.MapPointData val0 = obj.headPoint;
            if (val0 != null) {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                var token1 = ProtoWriter.StartSubItem(val0, dest);
                Write(val0, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
        }
        {   // angle
            int val0 = obj.angle;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // roadMap
            List<global::netData.MapPointData> val0 = obj.roadMap;
            if (val0 != null) { foreach (var val1 in val0) { // roadMap
                // The header is (10 << 3) | 2 = 0x52, which still fits in one byte, so each
                // roadMap point costs one header byte plus its length prefix and contents.
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                var token1 = ProtoWriter.StartSubItem(val1, dest);
                Write(val1, dest);
                ProtoWriter.EndSubItem(token1, dest);
                }
            }
        }
        {   // acceleration
            bool val0 = obj.acceleration;
            // A false value is omitted. A true value is written as the varint 1 after the header
            // (11 << 3) | 0 = 0x58.
            if (val0 != default(bool)) {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val0, dest);
            }
        }
        {   // width
            int val0 = obj.width;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // eyeRes
            int val0 = obj.eyeRes;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // ghostRes
            int val0 = obj.ghostRes;
            if (val0 != default(int)) {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }
        {   // region
            int val0 = obj.region;
            if (val0 != default(int)) {
                // Field 15 is the highest number whose varint header fits in one byte: (15 << 3) |
                // 0 = 120. Field numbers from 16 on would need two bytes.
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val0, dest);
            }
        }

        // Extension data is written after field 15, so unknown fields kept by an earlier read
        // always end up last in the output, whatever their numbers.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
