/*
 * Encodes and decodes netData message types with protobuf-net's low-level ProtoWriter and
 * ProtoReader, through one static Write and one static Read overload per type in this part of
 * ProtocolSeralizer. The static constructor numbers every known type by its position in a fixed
 * array and stores the numbers in knownTypes. Each Write checks the exact type, emits in
 * field-number order the fields that pass its default test, and then appends any kept extension
 * data. Each Read loops over field headers, creates the object lazily on the first field, and
 * routes unknown fields into extension data. List fields recurse into the element type's overloads
 * inside length-delimited sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

using netData;
    sealed public partial class ProtocolSeralizer : TypeModel
    {
        /// <summary>
        /// Maps each contract type to its key, the case number that Serialize and Deserialize use
        /// for it; the static constructor fills it in key order.
        /// </summary>
        static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>();

        /// <summary>
        /// Runs once before the class is first used, so knownTypes is complete before any lookup.
        /// Keys follow array position: AccRegisterData gets 0, ActivityData 1 and ActivitysData 2.
        /// Inserting a type in the middle of the array shifts every later key by one.
        /// </summary>
        static ProtocolSeralizer()
        {
            // Order matters because position is the key. giveUserData and GiveUserData are
            // separate entries, since C# type names are case-sensitive. A type listed twice would
            // make Dictionary.Add throw ArgumentException inside the static constructor, after
            // which every use of the class fails with TypeInitializationException.
            System.Type[] types = {
            typeof(AccRegisterData), typeof(ActivityData), typeof(ActivitysData), typeof(AddItemsData),
            typeof(AddMailData), typeof(AddMailsData), typeof(AddSociasData), typeof(ApcAdminData),
            typeof(ApcData), typeof(AwardData), typeof(AwardListData), typeof(BattleCharData),
            typeof(netData.BattleData), typeof(BattleEndCharData), typeof(BattleEndCharsData),
            typeof(BattleInviteChar), typeof(BattleInviteChars), typeof(BattleReturnData),
            typeof(BattleRoomData), typeof(BattleRoomsData), typeof(BindAccData), typeof(BindMobileData),
            typeof(BoolData), typeof(BroadcastRoomInfo), typeof(CharBaseData), typeof(CharDanData),
            typeof(CharInitData), typeof(ChatData), typeof(ChatRoomData), typeof(ChatRoomsData),
            typeof(CreateParamsData), typeof(DoubleIntData), typeof(DoubleLongData),
            typeof(DoubleStringData), typeof(EnemyData), typeof(EnterRoomData), typeof(EquipData),
            typeof(FloatData), typeof(FoodData), typeof(FoodsData), typeof(GiveData), typeof(giveUserData),
            typeof(GiveUserData), typeof(GiveUsersData), typeof(HeartData), typeof(IntData),
            typeof(IntListData), typeof(IntoGameBattleRoome), typeof(InviteData), typeof(InviteInfo),
            typeof(IosFuncData), typeof(ItemData), typeof(ItemsData), typeof(JoinTeamSuccInfo),
            typeof(LocalBattleData), typeof(LocalEnemyData), typeof(LoginParamsData),
            typeof(LoginPspParamsData), typeof(LongData), typeof(LongDatas), typeof(LongIntData),
            typeof(MailData), typeof(MailsData), typeof(MapPointData), typeof(MobileParamsData),
            typeof(OpenRoomData), typeof(OutRoomData), typeof(OverEnemyInfoData), typeof(OverInfoData),
            typeof(PhotoData), typeof(PhotosData), typeof(PhotoStateData), typeof(PspParamsData),
            typeof(QuickParamsData), typeof(RankData), typeof(RankParams), typeof(RanksData),
            typeof(ReqData), typeof(RobotData), typeof(RoomCharInfoData), typeof(RoomData), typeof(RoomInfo),
            typeof(ServerConnData), typeof(ServerIpData), typeof(ServerUserList), typeof(ServerUsersData),
            typeof(ShareData), typeof(SignsData), typeof(SingleCharsData), typeof(SkinsData),
            typeof(SmsRegisterData), typeof(SnakeData), typeof(SnakeMoveData), typeof(SnakeRankData),
            typeof(SnakesMoveData), typeof(SnakesRankData), typeof(SociaData), typeof(SocialOperate),
            typeof(StoreData), typeof(StoreDatas), typeof(StringData), typeof(StringListData),
            typeof(TeamRoomData), typeof(UpCharData), typeof(UseItemData), typeof(UserData),
            typeof(UserPhotosData), typeof(UserPosition), typeof(UsersData)
            };
            for (int i = 0; i < types.Length; i++)
            {
                knownTypes.Add(types[i], i);
            }
        }
        /// <summary>
        /// Writes the four strings as length-delimited fields 1 to 4, skipping any that is null or
        /// empty, then appends kept extension data. Example: uid "a" with all other fields empty
        /// gives the bytes 0A 01 61 and nothing more apart from extension data. A null obj fails at
        /// GetType with NullReferenceException.
        /// </summary>
        private static void Write(AccRegisterData obj, ProtoBuf.ProtoWriter dest)
        {
            // Accepts only this exact type. ThrowUnexpectedSubtype throws for a subclass, because
            // this overload writes only the fields declared here.
            if(obj.GetType() != typeof(AccRegisterData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AccRegisterData), obj.GetType());
            string val = obj.uid;
            // An omitted empty string round-trips unchanged, because Read leaves the property at
            // its initializer, which is also the empty string.
            String _uidDefaultValue = "";
            if (val != null)
            {
                if(val != _uidDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            string val_0 = obj.token;
            String _tokenDefaultValue = "";
            if (val_0 != null)
            {
                if(val_0 != _tokenDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_0, dest);
                }
            }
            string val_1 = obj.userName;
            String _userNameDefaultValue = "";
            if (val_1 != null)
            {
                if(val_1 != _userNameDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_1, dest);
                }
            }
            string val_2 = obj.password;
            String _passwordDefaultValue = "";
            if (val_2 != null)
            {
                if(val_2 != _passwordDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_2, dest);
                }
            }
            // Comes last, so unknown fields kept by an earlier Read go back out after the known
            // ones. When nothing was kept, nothing is added.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0 at the end of the message or sub-item,
        /// filling obj, or a new object when obj is null. A later occurrence of a field overwrites
        /// an earlier one. An empty message still returns a fresh object, never null.
        /// </summary>
        private static AccRegisterData Read(AccRegisterData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    // Unknown field numbers are stored in extension data rather than discarded, so
                    // a later Write can emit them again. break here only leaves the switch, so the
                    // loop moves on exactly as continue would.
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AccRegisterData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        // The object is created on the first field, so a caller-supplied obj is
                        // filled in place instead. NoteObject registers the new instance with the
                        // reader as soon as it exists.
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AccRegisterData(), source);
                        string val = source.ReadString();
                        // The null test leaves the empty-string initializer in place rather than
                        // storing null into the property.
                        if (val != null)
                            obj.uid = val;
                    } continue;
                    case 2:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AccRegisterData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.token = val;
                    } continue;
                    case 3:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AccRegisterData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.userName = val;
                    } continue;
                    case 4:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AccRegisterData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.password = val;
                    } continue;
                }
            }
            // Covers input with no fields at all: a zero-length message yields a new
            // AccRegisterData with empty strings.
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.AccRegisterData()), source);
            return obj;
        }
        /// <summary>
        /// Writes fields 1 to 13 in order. id, jtype and stime go out on every call and yqlUrl
        /// whenever it is non-null. The other values go out only when non-zero, true or non-empty.
        /// Example: a fresh ActivityData writes 08 00 for id, 3A 00 for the empty yqlUrl, 58 00 for
        /// jtype and 60 00 for stime, eight bytes in all.
        /// </summary>
        private static void Write(ActivityData obj, ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(ActivityData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivityData), obj.GetType());
            // There is no default check here, so an id of 0 still costs two bytes. A negative id
            // becomes a ten-byte varint, because TwosComplement does not zigzag-encode.
            long val = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            string val_0 = obj.name;
            String _nameDefaultValue = "";
            if (val_0 != null)
            {
                if(val_0 != _nameDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_0, dest);
                }
            }
            int val_1 = obj.type;
            if(val_1 != (int)default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                // As a plain varint, a negative type is sign-extended to ten bytes. A small
                // positive code such as 3 fits in one byte after the header 0x18.
                ProtoBuf.ProtoWriter.WriteInt32(val_1, dest);
            }
            bool val_2 = obj.hot;
            if(val_2 != (bool)default(bool))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                // Only true passes the test above, so the field written here is always the varint
                // 1.
                ProtoBuf.ProtoWriter.WriteBoolean(val_2, dest);
            }
            int val_3 = obj.order;
            if(val_3 != (int)default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_3, dest);
            }
            string val_4 = obj.remarks;
            String _remarksDefaultValue = "";
            if (val_4 != null)
            {
                if(val_4 != _remarksDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_4, dest);
                }
            }
            // Field 7 has no empty-string test, so an empty yqlUrl is sent as a zero-length
            // string; Read turns it back into the empty string.
            string val_5 = obj.yqlUrl;
            if (val_5 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val_5, dest);
            }
            string val_6 = obj.yqlText;
            String _yqlTextDefaultValue = "";
            if (val_6 != null)
            {
                if(val_6 != _yqlTextDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_6, dest);
                }
            }
            string val_7 = obj.mxlUrl;
            String _mxlUrlDefaultValue = "";
            if (val_7 != null)
            {
                if(val_7 != _mxlUrlDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_7, dest);
                }
            }
            string val_8 = obj.mxlText;
            String _mxlTextDefaultValue = "";
            if (val_8 != null)
            {
                if(val_8 != _mxlTextDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_8, dest);
                }
            }
            // jtype and stime are written unconditionally, so even zero values reach the reader as
            // explicit fields. etime below follows the usual skip-if-zero rule.
            int val_9 = obj.jtype;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val_9, dest);
            int val_10 = obj.stime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val_10, dest);
            int val_11 = obj.etime;
            if(val_11 != (int)default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_11, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Each case decodes one field and assigns it, so a repeated field keeps its last value.
        /// Integer and bool fields are assigned without a check: an explicit zero on the wire
        /// overwrites a value already in a caller-supplied obj, while an absent field leaves that
        /// value untouched.
        /// </summary>
        private static ActivityData Read(ActivityData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        long val = source.ReadInt64();
                        obj.id = val;
                    } continue;
                    case 2:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.name = val;
                    } continue;
                    case 3:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        int val = source.ReadInt32();
                        obj.type = val;
                    } continue;
                    case 4:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        // ReadBoolean turns the varint into a bool, and no test follows, so a
                        // field 4 holding 0 sets hot back to false.
                        bool val = source.ReadBoolean();
                        obj.hot = val;
                    } continue;
                    case 5:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        int val = source.ReadInt32();
                        obj.order = val;
                    } continue;
                    case 6:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.remarks = val;
                    } continue;
                    // Reading accepts an empty yqlUrl like any other string. The looser write rule
                    // for field 7 changes only what goes on the wire, not the decoded value.
                    case 7:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.yqlUrl = val;
                    } continue;
                    case 8:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.yqlText = val;
                    } continue;
                    case 9:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.mxlUrl = val;
                    } continue;
                    case 10:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.mxlText = val;
                    } continue;
                    case 11:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        int val = source.ReadInt32();
                        obj.jtype = val;
                    } continue;
                    case 12:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        int val = source.ReadInt32();
                        obj.stime = val;
                    } continue;
                    case 13:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivityData(), source);
                        int val = source.ReadInt32();
                        obj.etime = val;
                    } continue;
                }
            }
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.ActivityData()), source);
            return obj;
        }
        /// <summary>
        /// Writes each list entry as its own field 1 with wire type String, that is,
        /// length-delimited; an empty list writes no field 1 at all. A list of two activities
        /// produces two separate field-1 records, each framed by StartSubItem and EndSubItem around
        /// the recursive Write.
        /// </summary>
        private static void Write(ActivitysData obj, ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(ActivitysData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivitysData), obj.GetType());
            System.Collections.Generic.List<netData.ActivityData> val = obj.addList;
            if(val != null)
            {
                System.Collections.Generic.List<netData.ActivityData> list = val;
                foreach(netData.ActivityData child in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem opens the length-prefixed frame and returns a token. EndSubItem
                    // must receive that same token after the child's fields are written, so that
                    // the frame's length is filled in and the outer message resumes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(child, dest);
                    // Overload resolution picks Write(ActivityData, ...) from this class, so each
                    // element is encoded under the same field rules as a top-level ActivityData.
                    Write(child, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Collects decoded activities into obj.addList; unknown fields go to extension data, as in
        /// the other Read overloads.
        /// </summary>
        private static ActivitysData Read(ActivitysData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivitysData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ActivitysData(), source);
                        // addList has no setter and is created with the object, so decoded items
                        // go straight into the object's own list and add to any entries it already
                        // holds.
                        System.Collections.Generic.List<netData.ActivityData> addList_hook = obj.addList;
                        if (addList_hook == null)
                        {
                            addList_hook = new System.Collections.Generic.List<netData.ActivityData>();
                        }
                        // Remembers the current field number so the do-while can keep consuming
                        // records while the next header repeats it. A field 1 that appears later,
                        // after some other field, comes back through this case and still appends.
                        int num0 = source.FieldNumber;
                        do
                        {
                            // Each entry is a length-delimited sub-message. StartSubItem limits
                            // the reader to its bytes so the inner Read stops at its end, and
                            // EndSubItem then restores the outer limit.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the inner Read create a fresh ActivityData, so
                            // every entry is a new object, even when its sub-message is empty.
                            netData.ActivityData newItem = Read((netData.ActivityData)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            addList_hook.Add(newItem);
                        }
                        while(source.TryReadFieldHeader(num0));
                    } continue;
                }
            }
            // An empty ActivitysData sub-message ends here with a new object whose addList is
            // empty.
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.ActivitysData()), source);
            return obj;
        }
        /// <summary>
        /// Uses the same repeated-message layout as the ActivitysData overload, with ItemData
        /// entries in field 1. Each entry is written by the Write overload for ItemData inside its
        /// own length-delimited frame.
        /// </summary>
        private static void Write(AddItemsData obj, ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(AddItemsData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AddItemsData), obj.GetType());
            System.Collections.Generic.List<netData.ItemData> val = obj.addList;
            if(val != null)
            {
                System.Collections.Generic.List<netData.ItemData> list = val;
                foreach(netData.ItemData child in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(child, dest);
                    Write(child, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes adjacent field-1 records as ItemData through the matching Read overload and
        /// appends them to obj.addList in wire order.
        /// </summary>
        private static AddItemsData Read(AddItemsData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddItemsData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddItemsData(), source);
                        // Appends to the existing list rather than replacing it, so reading into
                        // an object that already has items yields the old items followed by the
                        // new ones.
                        System.Collections.Generic.List<netData.ItemData> addList_hook = obj.addList;
                        if (addList_hook == null)
                        {
                            addList_hook = new System.Collections.Generic.List<netData.ItemData>();
                        }
                        // TryReadFieldHeader consumes the next header only when it repeats this
                        // number; any other header is left for the outer loop to read.
                        int num0 = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            netData.ItemData newItem = Read((netData.ItemData)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            addList_hook.Add(newItem);
                        }
                        while(source.TryReadFieldHeader(num0));
                    } continue;
                }
            }
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.AddItemsData()), source);
            return obj;
        }
        /// <summary>
        /// Writes fields 1 and 2 on every call, zero included, then strings 3 to 6 only when
        /// non-empty, then one length-delimited field 7 per award. Example: id 5, mode 0 and
        /// nothing else set give 08 05 10 00, four bytes in all.
        /// </summary>
        private static void Write(AddMailData obj, ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(AddMailData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AddMailData), obj.GetType());
            long val = obj.id;
            // A plain varint without zigzag, so an id of -1 takes ten bytes after the header.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            int val_0 = obj.mode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val_0, dest);
            string val_1 = obj.sender;
            String _senderDefaultValue = "";
            if (val_1 != null)
            {
                if(val_1 != _senderDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_1, dest);
                }
            }
            string val_2 = obj.mailTitle;
            String _mailTitleDefaultValue = "";
            if (val_2 != null)
            {
                if(val_2 != _mailTitleDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_2, dest);
                }
            }
            string val_3 = obj.mailText;
            String _mailTextDefaultValue = "";
            if (val_3 != null)
            {
                if(val_3 != _mailTextDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_3, dest);
                }
            }
            string val_4 = obj.users;
            String _usersDefaultValue = "";
            if (val_4 != null)
            {
                if(val_4 != _usersDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_4, dest);
                }
            }
            // An empty awardList writes nothing for field 7, so a reader cannot tell it apart from
            // a message that never had awards.
            System.Collections.Generic.List<netData.AwardData> val_5 = obj.awardList;
            if(val_5 != null)
            {
                System.Collections.Generic.List<netData.AwardData> list = val_5;
                foreach(netData.AwardData child in list)
                {
                    // Field 7 uses wire type String, so each AwardData is framed as a
                    // length-delimited sub-message by the token pair around the recursive Write.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(child, dest);
                    Write(child, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Scalar and string fields overwrite their properties, while field 7 appends AwardData
        /// items to awardList. A message without field 7 leaves the list as it was.
        /// </summary>
        private static AddMailData Read(AddMailData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        long val = source.ReadInt64();
                        obj.id = val;
                    } continue;
                    case 2:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        int val = source.ReadInt32();
                        obj.mode = val;
                    } continue;
                    case 3:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.sender = val;
                    } continue;
                    case 4:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.mailTitle = val;
                    } continue;
                    case 5:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.mailText = val;
                    } continue;
                    case 6:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.users = val;
                    } continue;
                    case 7:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailData(), source);
                        System.Collections.Generic.List<netData.AwardData> awardList_hook = obj.awardList;
                        if (awardList_hook == null)
                        {
                            awardList_hook = new System.Collections.Generic.List<netData.AwardData>();
                        }
                        // Batches adjacent field-7 records in one pass. When the next header is
                        // not 7, TryReadFieldHeader leaves it in place and the outer loop reads
                        // it.
                        int num0 = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            netData.AwardData newItem = Read((netData.AwardData)null, source);
                            // EndSubItem returns the reader to the outer message's limit once the
                            // inner Read has reached the end of this award's bytes.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            awardList_hook.Add(newItem);
                        }
                        while(source.TryReadFieldHeader(num0));
                    } continue;
                }
            }
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.AddMailData()), source);
            return obj;
        }
        /// <summary>
        /// Writes each MailData in addList as its own length-delimited field 1, using the Write
        /// overload for MailData. An empty list adds no bytes before the extension data.
        /// </summary>
        private static void Write(AddMailsData obj, ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(AddMailsData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AddMailsData), obj.GetType());
            System.Collections.Generic.List<netData.MailData> val = obj.addList;
            if(val != null)
            {
                System.Collections.Generic.List<netData.MailData> list = val;
                foreach(netData.MailData child in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(child, dest);
                    Write(child, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Appends decoded MailData entries to obj.addList, reading each one into a fresh object by
        /// passing null to the element's Read.
        /// </summary>
        private static AddMailsData Read(AddMailsData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailsData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddMailsData(), source);
                        System.Collections.Generic.List<netData.MailData> addList_hook = obj.addList;
                        if (addList_hook == null)
                        {
                            addList_hook = new System.Collections.Generic.List<netData.MailData>();
                        }
                        int num0 = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            netData.MailData newItem = Read((netData.MailData)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            addList_hook.Add(newItem);
                        }
                        while(source.TryReadFieldHeader(num0));
                    } continue;
                }
            }
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.AddMailsData()), source);
            return obj;
        }
        /// <summary>
        /// Uses the same framing as the other list wrappers, with SociaData entries as repeated
        /// field 1.
        /// </summary>
        private static void Write(AddSociasData obj, ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(AddSociasData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AddSociasData), obj.GetType());
            System.Collections.Generic.List<netData.SociaData> val = obj.addList;
            if(val != null)
            {
                System.Collections.Generic.List<netData.SociaData> list = val;
                foreach(netData.SociaData child in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(child, dest);
                    Write(child, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads SociaData entries one sub-message at a time and adds them in wire order, so the
        /// list keeps the order in which Write emitted them.
        /// </summary>
        private static AddSociasData Read(AddSociasData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddSociasData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.AddSociasData(), source);
                        System.Collections.Generic.List<netData.SociaData> addList_hook = obj.addList;
                        if (addList_hook == null)
                        {
                            addList_hook = new System.Collections.Generic.List<netData.SociaData>();
                        }
                        int num0 = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            netData.SociaData newItem = Read((netData.SociaData)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            addList_hook.Add(newItem);
                        }
                        while(source.TryReadFieldHeader(num0));
                    } continue;
                }
            }
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.AddSociasData()), source);
            return obj;
        }
        /// <summary>
        /// Writes bytes whenever non-null, even at zero length, then key, time and cid under their
        /// usual default tests. Example: a three-byte array and a time of 1 give 0A 03, then the
        /// three bytes, then 18 01; the empty key and cid are omitted.
        /// </summary>
        private static void Write(ApcAdminData obj, ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(ApcAdminData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ApcAdminData), obj.GetType());
            byte[] val = obj.bytes;
            // Only null is skipped, so an empty array still goes out as header 0A with length 0.
            if(val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(val, dest);
            }
            string val_0 = obj.key;
            String _keyDefaultValue = "";
            if (val_0 != null)
            {
                if(val_0 != _keyDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_0, dest);
                }
            }
            long val_1 = obj.time;
            // time goes out only when non-zero, so a time of 0 looks on the wire exactly like no
            // time at all.
            if(val_1 != (long)default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val_1, dest);
            }
            string val_2 = obj.cid;
            String _cidDefaultValue = "";
            if (val_2 != null)
            {
                if(val_2 != _cidDefaultValue)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val_2, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Handles the same four fields. Field 1 is merged into the current array, while the string
        /// and time fields are replaced by their last occurrence.
        /// </summary>
        private static ApcAdminData Read(ApcAdminData obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ApcAdminData(), source);
                        source.AppendExtensionData(obj);
                    } break;
                    case 1:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ApcAdminData(), source);
                        // AppendBytes receives the array already on obj. A second field 1 in the
                        // same message, or reading into an object that already has bytes,
                        // therefore extends that array instead of replacing it.
                        byte[] val = ProtoBuf.ProtoReader.AppendBytes(obj.bytes, source);
                        if (val != null)
                            obj.bytes = val;
                    } continue;
                    case 2:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ApcAdminData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.key = val;
                    } continue;
                    case 3:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ApcAdminData(), source);
                        // ReadInt64 decodes the plain varint produced by WriteInt64, so negative
                        // times come back exactly.
                        long val = source.ReadInt64();
                        obj.time = val;
                    } continue;
                    case 4:
                    {
                        if(obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new netData.ApcAdminData(), source);
                        string val = source.ReadString();
                        if (val != null)
                            obj.cid = val;
                    } continue;
                }
            }
            // A message with no fields still returns a new ApcAdminData, with bytes null and both
            // strings empty.
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject((obj = new netData.ApcAdminData()), source);
            return obj;
        }
    }
