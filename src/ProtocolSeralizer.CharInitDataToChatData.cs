/*
 * Encodes and decodes two message types, CharInitData and ChatData, in the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader, as part of a TypeModel subclass. Each Write
 * method emits fields in ascending tag order and skips any field that still holds its default
 * value, so the matching Read leaves that field untouched and the receiver keeps whatever the
 * object already had. Read walks field headers until the reader reports the end of the current
 * message, creating the target object lazily and dispatching on the tag number. Repeated
 * sub-messages are framed with StartSubItem/EndSubItem and handed to the Write and Read overloads
 * for their element types. Tags that Read does not recognise are kept as extension data, and Write
 * appends them again, so a decode followed by an encode carries them through.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

    public sealed partial class ProtocolSeralizer : TypeModel
    {
        /// <summary>
        /// Serialises one CharInitData into tags 1 to 41, then appends any retained unknown fields.
        /// Each scalar is written only when it differs from its default, which is 0 for most
        /// numbers, 1 for dan, true for displayRegion and false for the other bools. An object with
        /// every field at its default therefore produces only its extension data. The argument must
        /// not be null, because the GetType call below would throw a NullReferenceException before
        /// anything is written.
        /// </summary>
        private static void Write(global::netData.CharInitData a, ProtoWriter b)
        { 
            // Requires the exact runtime type. An instance of a derived class is rejected with an
            // exception rather than having its extra members silently dropped from the output.
            if (((object)a).GetType() != (object)typeof(global::netData.CharInitData))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.CharInitData), ((object)a).GetType());
            // uid, cid and name are skipped only when null. An empty string is still written as
            // tag 1, 2 or 3 with a zero-length payload. Most of the later string fields are also
            // skipped when they are "".
            if (a.uid != null)
            {
                // WireType.String is the length-delimited wire type, number 2. The header varint
                // is (tag << 3) | wireType, so tag 1 here becomes the single byte 10.
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(a.uid, b);
            }
            if (a.cid != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(a.cid, b);
            }
            if (a.name != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoWriter.WriteString(a.name, b);
            }
            if(a.sex != default(int))
            {
                // Variant is wire type 0, so the header for tag 4 is (4 << 3) | 0 = 32. The value
                // follows it as a varint.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.sex, b);
            }
            if(a.vip != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.vip, b);
            }
            if(a.type != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.type, b);
            }
            if(a.money != default(long))
            {
                // money is an int64 and is written with WriteInt64. The same applies to exp at tag
                // 11; every other number in this message is an int32.
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                ProtoWriter.WriteInt64(a.money, b);
            }
            if(a.gold != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.gold, b);
            }
            // dan is compared with 1 instead of 0. A dan of 1 is omitted and a dan of 0 is
            // written. Read only assigns dan when tag 9 is present, so an omitted dan keeps the
            // value the receiving object already holds. The value round-trips only if that value
            // is 1.
            if(a.dan != (int)1)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.dan, b);
            }
            if(a.score != default(int))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.score, b);
            }
            if(a.exp != default(long))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
                ProtoWriter.WriteInt64(a.exp, b);
            }
            if(a.lv != default(int))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.lv, b);
            }
            // iconUrl is omitted when it is null or empty, so a receiver cannot tell those two
            // cases apart. The same test applies to sign, teamName, mobile, shareUrl and
            // awardCode.
            if (a.iconUrl != null && a.iconUrl != "")
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, b);
                ProtoWriter.WriteString(a.iconUrl, b);
            }
            if(a.charm != default(int))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.charm, b);
            }
            if (a.sign != null && a.sign != "")
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, b);
                ProtoWriter.WriteString(a.sign, b);
            }
            if(a.gives != default(int))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.gives, b);
            }
            if(a.offTime != default(int))
            {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.offTime, b);
            }
            // Each element of giveList gets its own tag 18 header, because repeated messages are
            // encoded as one field per element. A null list and an empty list both produce no
            // bytes.
            if (a.giveList != null)
                foreach (var x in a.giveList)
                {
                    // Tag 18 with wire type 2 gives the header (18 << 3) | 2 = 146. That is above
                    // 127, so it takes the two varint bytes 0x92 0x01.
                    ProtoWriter.WriteFieldHeader(18, WireType.String, b);
                    // StartSubItem opens a length-prefixed region for the nested message, and
                    // EndSubItem closes it once the element's own Write has filled it. The token
                    // ties each End to its Start, so the calls must nest in strict order.
                    SubItemToken t = ProtoWriter.StartSubItem(x, b);
                    // This resolves to the Write overload for the element type of giveList, not to
                    // this method.
                    Write(x, b);
                    ProtoWriter.EndSubItem(t, b);
                }
            if(a.itemList != null)
            foreach (var x in a.itemList)
            {
                // itemList uses the same per-element pattern under tag 19. equipList follows under
                // tag 20 and photoList under tag 37.
                ProtoWriter.WriteFieldHeader(19, WireType.String, b);
                SubItemToken t = ProtoWriter.StartSubItem(x, b);
                Write(x, b);
                ProtoWriter.EndSubItem(t, b);
            }
            if (a.equipList != null)
                foreach (var x in a.equipList)
                {
                    ProtoWriter.WriteFieldHeader(20, WireType.String, b);
                    SubItemToken t = ProtoWriter.StartSubItem(x, b);
                    Write(x, b);
                    ProtoWriter.EndSubItem(t, b);
                }
            if(a.maxLen != default(int))
            {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.maxLen, b);
            }
            if(a.winNum != default(int))
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.winNum, b);
            }
            if(a.killNum != default(int))
            {
                ProtoWriter.WriteFieldHeader(23, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.killNum, b);
            }
            if(a.maxKill != default(int))
            {
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.maxKill, b);
            }
            if(a.maxCombo != default(int))
            {
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.maxCombo, b);
            }
            if(a.danRank != default(int))
            {
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.danRank, b);
            }
            if(a.maxScore != default(int))
            {
                ProtoWriter.WriteFieldHeader(27, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.maxScore, b);
            }
            if(a.maxRank != default(int))
            {
                ProtoWriter.WriteFieldHeader(28, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.maxRank, b);
            }
            if(a.region != default(int))
            {
                ProtoWriter.WriteFieldHeader(29, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.region, b);
            }
            if (a.teamName != null && a.teamName != "")
            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, b);
                ProtoWriter.WriteString(a.teamName, b);
            }
            if(a.age != default(int))
            {
                ProtoWriter.WriteFieldHeader(31, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.age, b);
            }
            // displayRegion defaults to true. Only false is written, as tag 32 with the varint 0.
            if(a.displayRegion != true)
            {
                ProtoWriter.WriteFieldHeader(32, WireType.Variant, b);
                ProtoWriter.WriteBoolean(a.displayRegion, b);
            }
            if (a.mobile != null && a.mobile != "")
            {
                ProtoWriter.WriteFieldHeader(33, WireType.String, b);
                ProtoWriter.WriteString(a.mobile, b);
            }
            if (a.shareUrl != null && a.shareUrl != "")
            {
                ProtoWriter.WriteFieldHeader(34, WireType.String, b);
                ProtoWriter.WriteString(a.shareUrl, b);
            }
            if(a.shareTotNum != default(int))
            {
                ProtoWriter.WriteFieldHeader(35, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.shareTotNum, b);
            }
            if(a.shareBayNum != default(int))
            {
                ProtoWriter.WriteFieldHeader(36, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.shareBayNum, b);
            }
            if(a.photoList != null)
            foreach (var x in a.photoList)
            {
                ProtoWriter.WriteFieldHeader(37, WireType.String, b);
                SubItemToken t = ProtoWriter.StartSubItem(x, b);
                Write(x, b);
                ProtoWriter.EndSubItem(t, b);
            }
            if(a.horn != default(int))
            {
                ProtoWriter.WriteFieldHeader(38, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.horn, b);
            }
            if (a.awardCode != null && a.awardCode != "")
            {
                ProtoWriter.WriteFieldHeader(39, WireType.String, b);
                ProtoWriter.WriteString(a.awardCode, b);
            }
            // openAward and isFirstEnter are emitted only when true. Tag 40 or 41 followed by the
            // varint 1 is then the only form in which they ever appear.
            if(a.openAward != default(bool))
            {
                ProtoWriter.WriteFieldHeader(40, WireType.Variant, b);
                ProtoWriter.WriteBoolean(a.openAward, b);
            }
            if(a.isFirstEnter != default(bool))
            {
                ProtoWriter.WriteFieldHeader(41, WireType.Variant, b);
                ProtoWriter.WriteBoolean(a.isFirstEnter, b);
            }
            // Re-emits fields that Read stored through AppendExtensionData in its default branch.
            // This call comes after every known tag, so unknown fields always trail the known ones
            // in the output.
            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        } 
        /// <summary>
        /// Decodes a CharInitData from the reader. The argument can be an existing object to merge
        /// into, or null to have one created. Scalars overwrite the current value, and the last
        /// occurrence of a tag wins. Repeated elements are appended to the list the object already
        /// holds. The returned object is never null, even for an empty message.
        /// </summary>
        private static global::netData.CharInitData Read(global::netData.CharInitData a, ProtoReader b)
        { 
            int fieldNumber;
            // ReadFieldHeader returns 0 when the current message or sub-item region is exhausted.
            // That value ends the loop, so a nested call stops exactly at its element's length
            // limit.
            while ((fieldNumber = b.ReadFieldHeader()) > 0) {
            switch(fieldNumber)
            {
                case 1:
                    // Every case first ensures an instance exists, because the first tag seen may
                    // be any of them. NoteObject registers the new object with the reader
                    // immediately after construction, before any field is filled.
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        // A null result leaves the existing uid in place. Every string field uses
                        // this guard.
                        if (x != null) a.uid = x;
                    }
                    continue;
                case 2:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.cid = x;
                    }
                    continue;
                case 3:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.name = x;
                    }
                    continue;
                case 4:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    // A plain overwrite, so if tag 4 appears twice the second value is kept.
                    a.sex = b.ReadInt32();
                    continue;
                case 5:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.vip = b.ReadInt32();
                    continue;
                case 6:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.type = b.ReadInt32();
                    continue;
                case 7:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    // Tags 7 and 11 are read with ReadInt64 to match the int64 writes. Reading
                    // them as int32 would fail for values outside the int32 range.
                    a.money = b.ReadInt64();
                    continue;
                case 8:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.gold = b.ReadInt32();
                    continue;
                case 9:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.dan = b.ReadInt32();
                    continue;
                case 10:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.score = b.ReadInt32();
                    continue;
                case 11:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.exp = b.ReadInt64();
                    continue;
                case 12:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.lv = b.ReadInt32();
                    continue;
                case 13:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.iconUrl = x;
                    }
                    continue;
                case 14:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.charm = b.ReadInt32();
                    continue;
                case 15:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.sign = x;
                    }
                    continue;
                case 16:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.gives = b.ReadInt32();
                    continue;
                case 17:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.offTime = b.ReadInt32();
                    continue;
                case 18:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        // Starts from the list already on the object, so decoded gift entries are
                        // added after any it contains rather than replacing them.
                        global::System.Collections.Generic.List<global::netData.giveUserData> _giveList_ = a.giveList;
                        if (_giveList_ == null) _giveList_ = new global::System.Collections.Generic.List<global::netData.giveUserData>();
                        // fn holds the current tag, 18. TryReadFieldHeader consumes the next
                        // header only when it carries that same tag, so consecutive elements are
                        // read in this inner loop. For the tag sequence 18, 18, 19, two
                        // giveUserData items are added here. The 19 header is then left for the
                        // outer loop's ReadFieldHeader and handled by case 19.
                        int fn = b.FieldNumber;
                        do {
                            // StartSubItem reads the element's length prefix and limits the reader
                            // to it. EndSubItem checks that the element was fully consumed and
                            // restores the outer limit, so a short nested read cannot spill into
                            // the next field.
                            SubItemToken t = ProtoReader.StartSubItem(b);
                            // Passing null makes the element reader create a fresh giveUserData
                            // for each entry instead of merging entries into one object.
                            global::netData.giveUserData item = global::ProtocolSeralizer.Read((global::netData.giveUserData)null, b);
                            ProtoReader.EndSubItem(t, b);
                            _giveList_.Add(item);
                        } while(b.TryReadFieldHeader(fn));
                    }
                    continue;
                case 19:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        // Same pattern for tag 19, producing ItemData items. Consecutive tag 19
                        // headers are consumed by the inner loop.
                        global::System.Collections.Generic.List<global::netData.ItemData> _itemList_ = a.itemList;
                        if (_itemList_ == null) _itemList_ = new global::System.Collections.Generic.List<global::netData.ItemData>();
                        int fn = b.FieldNumber;
                        do {
                            SubItemToken t = ProtoReader.StartSubItem(b);
                            global::netData.ItemData item = global::ProtocolSeralizer.Read((global::netData.ItemData)null, b);
                            ProtoReader.EndSubItem(t, b);
                            _itemList_.Add(item);
                        } while(b.TryReadFieldHeader(fn));
                    }
                    continue;
                case 20:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        // Same pattern for tag 20, producing EquipData items.
                        global::System.Collections.Generic.List<global::netData.EquipData> _equipList_ = a.equipList;
                        if (_equipList_ == null) _equipList_ = new global::System.Collections.Generic.List<global::netData.EquipData>();
                        int fn = b.FieldNumber;
                        do {
                            SubItemToken t = ProtoReader.StartSubItem(b);
                            global::netData.EquipData item = global::ProtocolSeralizer.Read((global::netData.EquipData)null, b);
                            ProtoReader.EndSubItem(t, b);
                            _equipList_.Add(item);
                        } while(b.TryReadFieldHeader(fn));
                    }
                    continue;
                case 21:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.maxLen = b.ReadInt32();
                    continue;
                case 22:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.winNum = b.ReadInt32();
                    continue;
                case 23:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.killNum = b.ReadInt32();
                    continue;
                case 24:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.maxKill = b.ReadInt32();
                    continue;
                case 25:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.maxCombo = b.ReadInt32();
                    continue;
                case 26:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.danRank = b.ReadInt32();
                    continue;
                case 27:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.maxScore = b.ReadInt32();
                    continue;
                case 28:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.maxRank = b.ReadInt32();
                    continue;
                case 29:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.region = b.ReadInt32();
                    continue;
                case 30:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.teamName = x;
                    }
                    continue;
                case 31:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.age = b.ReadInt32();
                    continue;
                case 32:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    // A bool arrives as a varint. Only an explicit false changes displayRegion
                    // here, since Write never sends true.
                    a.displayRegion = b.ReadBoolean();
                    continue;
                case 33:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.mobile = x;
                    }
                    continue;
                case 34:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.shareUrl = x;
                    }
                    continue;
                case 35:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.shareTotNum = b.ReadInt32();
                    continue;
                case 36:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.shareBayNum = b.ReadInt32();
                    continue;
                case 37:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        // Same pattern for tag 37, producing PhotoData items.
                        global::System.Collections.Generic.List<global::netData.PhotoData> _photoList_ = a.photoList;
                        if (_photoList_ == null) _photoList_ = new global::System.Collections.Generic.List<global::netData.PhotoData>();
                        int fn = b.FieldNumber;
                        do {
                            SubItemToken t = ProtoReader.StartSubItem(b);
                            global::netData.PhotoData item = global::ProtocolSeralizer.Read((global::netData.PhotoData)null, b);
                            ProtoReader.EndSubItem(t, b);
                            _photoList_.Add(item);
                        } while(b.TryReadFieldHeader(fn));
                    }
                    continue;
                case 38:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.horn = b.ReadInt32();
                    continue;
                case 39:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    {
                        string x = b.ReadString();
                        if (x != null) a.awardCode = x;
                    }
                    continue;
                case 40:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    // openAward and isFirstEnter can only arrive as true from Write. An object
                    // that starts with either set to true therefore keeps it when the tag is
                    // absent.
                    a.openAward = b.ReadBoolean();
                    continue;
                case 41:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    a.isFirstEnter = b.ReadBoolean();
                    continue;
                // Any tag outside 1 to 41 reaches this branch. The field is not discarded; it is
                // buffered into the object's extension data, and the Write above appends it again.
                default:
                    if (a == null) { 
                        a = new global::netData.CharInitData();
                        ProtoReader.NoteObject((object)a, b);
                    }
                    // AppendExtensionData consumes the current field's payload. Without that, the
                    // next ReadFieldHeader would start in the middle of the unknown value.
                    b.AppendExtensionData((IExtensible)a);
                    continue;
            }
            }
            // Reached when the input held no fields at all, or ended before any tag created the
            // object. Callers always get an instance back.
            if (a == null) { 
                a = new global::netData.CharInitData();
                ProtoReader.NoteObject((object)a, b);
            }
            return a;
        } 
        /// <summary>
        /// Serialises one ChatData into tags 1 to 12, then appends retained unknown fields. type
        /// and msgType default to 1 and are written only when different, while lv, region, sex and
        /// atTime are written when non-zero. The same exact-type check applies, and a null argument
        /// throws at GetType.
        /// </summary>
        private static void Write(global::netData.ChatData a, ProtoWriter b)
        { 
            if (((object)a).GetType() != (object)typeof(global::netData.ChatData))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.ChatData), ((object)a).GetType());
            // type equal to 1 is omitted. Any other value, including 0, is written as tag 1.
            if(a.type != (int)1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.type, b);
            }
            // Here uid and name are skipped when empty as well as when null. This differs from
            // CharInitData, which writes an empty uid or name.
            if (a.uid != null && a.uid != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(a.uid, b);
            }
            if (a.name != null && a.name != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoWriter.WriteString(a.name, b);
            }
            if (a.faceUrl != null && a.faceUrl != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                ProtoWriter.WriteString(a.faceUrl, b);
            }
            // msgType is omitted only when it equals 1, the same rule as type.
            if(a.msgType != (int)1)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.msgType, b);
            }
            // msg is a byte payload written with WriteBytes under a length-delimited header. A
            // null array is skipped, but a zero-length array is still written as tag 6 with length
            // 0.
            if(a.msg != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, b);
                ProtoWriter.WriteBytes(a.msg, b);
            }
            if(a.atTime != default(long))
            {
                // atTime is a 64-bit varint. Tag 7 with wire type 0 gives the header byte 56.
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                ProtoWriter.WriteInt64(a.atTime, b);
            }
            // toUid and toName follow the null-or-empty skip rule like the other optional strings.
            if (a.toUid != null && a.toUid != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, b);
                ProtoWriter.WriteString(a.toUid, b);
            }
            if (a.toName != null && a.toName != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, b);
                ProtoWriter.WriteString(a.toName, b);
            }
            if(a.lv != default(int))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.lv, b);
            }
            if(a.region != default(int))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.region, b);
            }
            if(a.sex != default(int))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
                ProtoWriter.WriteInt32(a.sex, b);
            }
            // Writes back the unknown fields captured for this ChatData, after tag 12.
            ProtoWriter.AppendExtensionData((IExtensible)a, b);
        } 

    }
