public sealed partial class ProtocolSeralizer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes the five members of an ApcData as protobuf fields 1 to 5. A member is left out when
	/// it holds the value this writer treats as its default, so the matching Read below sees no
	/// field at all for it. obj must be non-null because GetType is called on it before anything
	/// else.
	/// </summary>
	private static void Write(global::netData.ApcData obj, global::ProtoBuf.ProtoWriter writer)
	{
		// The field layout below is fixed for exactly ApcData, so an instance of a derived type is
		// rejected before any bytes are written, rather than being written with only the base
		// members.
		if (!object.ReferenceEquals(obj.GetType(), typeof(global::netData.ApcData)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.ApcData), obj.GetType());
		{
			string tmp = obj.functionName;
			// Only null is skipped here, so an empty functionName is still sent as a zero-length
			// string. The sign field below skips empty strings as well.
			if (tmp != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			byte[] tmp = obj.bytes;
			if (tmp != null) {
				// WireType.String is protobuf's length-delimited wire type, used here for raw
				// bytes too. The header for field 2 is (2 << 3) | 2, which is 0x12.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteBytes(tmp, writer);
			}
		}
		{
			bool tmp = obj.isSucc;
			// The skipped value for isSucc is true, not false, so only a failure is put on the
			// wire. For example, false is written as header 0x18 (field 3, varint) followed by
			// 0x00, and true produces no bytes.
			if (tmp != true) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
			}
		}
		{
			string tmp = obj.sign;
			// Both null and "" count as absent for sign, so a reader cannot tell an empty sign
			// from a missing one.
			if (tmp != null && tmp != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			bool tmp = obj.zip;
			// zip is written only when true, the opposite of isSucc above.
			if (tmp != default(bool)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
			}
		}
		// Re-emits any unknown fields that Read stored on this object through AppendExtensionData,
		// so fields this model does not know survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads ApcData fields until the reader reports no further header. obj may be null, in which
	/// case an instance is created lazily. Fields missing from the stream are never assigned, so
	/// they keep whatever value the instance already had. The Write above omits defaults, so a
	/// missing isSucc means the writer held true.
	/// </summary>
	private static global::netData.ApcData Read(global::netData.ApcData obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
		// the loop. Fields may arrive in any order and may repeat; a later scalar overwrites an
		// earlier one.
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				case 1:
					// The instance is created on the first field and registered with the reader
					// through NoteObject before any member is set. Each case repeats this because
					// any field number may come first.
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.ApcData(), reader);
					{
						string tmp = reader.ReadString();
						// A null result leaves the existing functionName unchanged instead of
						// clearing it.
						if (tmp != null) obj.functionName = tmp;
					}break;
				case 2:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.ApcData(), reader);
					{
						// The current array is passed in, so a repeated field 2 is handed to the
						// library together with the bytes already read rather than starting from
						// nothing.
						byte[] tmp = global::ProtoBuf.ProtoReader.AppendBytes(obj.bytes, reader);
						if (tmp != null) obj.bytes = tmp;
					}break;
				case 3:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.ApcData(), reader);
					{
						bool tmp = reader.ReadBoolean();
						// Booleans are assigned unconditionally, so an explicit false in the
						// stream overrides a true already set on the instance.
						obj.isSucc = tmp;
					}break;
				case 4:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.ApcData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.sign = tmp;
					}break;
				case 5:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.ApcData(), reader);
					{
						bool tmp = reader.ReadBoolean();
						obj.zip = tmp;
					}break;
				default:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.ApcData(), reader);
					// Unrecognised field numbers are kept as extension data on the object instead
					// of being dropped, which lets Write put them back later.
					reader.AppendExtensionData(obj);
					break;
			}
		// A message with no fields at all still yields a new, registered instance, so this method
		// never returns null.
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.ApcData(), reader);
		return obj;
	}
	/// <summary>
	/// Writes AwardData as three varint fields. type and tempID are skipped when zero, while num is
	/// skipped when it equals 1.
	/// </summary>
	private static void Write(global::netData.AwardData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (!object.ReferenceEquals(obj.GetType(), typeof(global::netData.AwardData)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.AwardData), obj.GetType());
		{
			int tmp = obj.type;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.tempID;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.num;
			// For example, num = 1 writes nothing, and num = 5 writes header 0x18 (field 3,
			// varint) and the byte 0x05. A reader must therefore treat an absent field 3 as 1,
			// which Read below relies on the instance already holding.
			if (tmp != 1) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads AwardData fields into obj, creating it on the first field if null. Int32 varints are
	/// read straight into the members, so a value written as negative comes back negative.
	/// </summary>
	private static global::netData.AwardData Read(global::netData.AwardData obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				case 1:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.type = tmp;
					}break;
				case 2:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.tempID = tmp;
					}break;
				case 3:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.num = tmp;
					}break;
				default:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardData(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardData(), reader);
		return obj;
	}
	/// <summary>
	/// Writes each AwardData in list as its own field-1 record, so the field repeats once per
	/// element rather than being packed. A null list and an empty list both produce no field-1
	/// records.
	/// </summary>
	private static void Write(global::netData.AwardListData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (!object.ReferenceEquals(obj.GetType(), typeof(global::netData.AwardListData)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.AwardListData), obj.GetType());
		{
			System.Collections.Generic.List<global::netData.AwardData> tmp = obj.list;
			if (tmp != null) {
				foreach (global::netData.AwardData sub in tmp) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem must be paired around the nested Write. The
					// token lets the writer place the length prefix for this element once its
					// bytes are known.
					global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
					// Resolves to the AwardData overload above, so every element goes through the
					// same subtype check and default-skipping rules.
					Write(sub, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer);
				}
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads an AwardListData. Field 1 holds one nested AwardData per record. Other fields go to
	/// extension data, and an empty message still returns a new instance.
	/// </summary>
	private static global::netData.AwardListData Read(global::netData.AwardListData obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				case 1:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardListData(), reader);
					{
						// The elements are added to the existing list when obj.list is set, and to
						// a newly made list otherwise.
						System.Collections.Generic.List<global::netData.AwardData> tmp = obj.list ?? new System.Collections.Generic.List<global::netData.AwardData>();
						// The current field number is captured before reading the element, because
						// TryReadFieldHeader needs it to recognise the next record of the same
						// field.
						int num = reader.FieldNumber;
						do {
							// StartSubItem limits the nested Read to this element's
							// length-delimited bytes, so its ReadFieldHeader loop stops at the
							// element's end rather than the message's end.
							global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// default(AwardData) is null, so every element is built fresh by the
							// nested Read and is never merged into an existing object.
							global::netData.AwardData sub = Read(default(global::netData.AwardData), reader);
							global::ProtoBuf.ProtoReader.EndSubItem(__t, reader);
							// The do/while keeps reading while the very next header is field 1
							// again. Adjacent elements are consumed here without going back
							// through the outer switch, and a field-1 record that comes later
							// re-enters this case.
							tmp.Add(sub);
						} while(reader.TryReadFieldHeader(num));
					}break;
				default:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardListData(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.AwardListData(), reader);
		return obj;
	}
	/// <summary>
	/// Writes BattleCharData as eighteen fields in number order. int and long members are skipped
	/// when zero. id is skipped only when null, and the other strings are skipped when null or
	/// empty.
	/// </summary>
	private static void Write(global::netData.BattleCharData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (!object.ReferenceEquals(obj.GetType(), typeof(global::netData.BattleCharData)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.BattleCharData), obj.GetType());
		{
			string tmp = obj.id;
			// id follows the same rule as functionName in ApcData: an empty id is still written,
			// while name, resCode, sid, tagetUid and teamId below are dropped when empty.
			if (tmp != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			int tmp = obj.headRes;
			if (tmp != default(int)) {
				// This block and the ones up to field 7 have the same shape: a varint header
				// (field << 3) followed by the Int32 value, skipped at zero. For example, headRes
				// = 3 becomes the bytes 0x10 0x03.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.lightRes;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.tipRes;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.bodyRes;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.eyeRes;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.ghostRes;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			string tmp = obj.name;
			// An empty name is treated like a missing one, so after a round trip it comes back as
			// whatever the reading instance already held, not necessarily "".
			if (tmp != null && tmp != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			string tmp = obj.resCode;
			if (tmp != null && tmp != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			int tmp = obj.lv;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.sex;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.serverId;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			string tmp = obj.sid;
			if (tmp != null && tmp != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			int tmp = obj.region;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			string tmp = obj.tagetUid;
			if (tmp != null && tmp != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			string tmp = obj.teamId;
			if (tmp != null && tmp != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			long tmp = obj.roomId;
			// The only 64-bit member. Field numbers above 15 need a two-byte header, so field 17
			// as a varint is (17 << 3) = 136, encoded as 0x88 0x01, followed by the roomId varint.
			if (tmp != default(long)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
			}
		}
		{
			int tmp = obj.score;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		// Unknown fields read earlier are appended after field 18, so they always come after the
		// known fields in the output.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads BattleCharData fields 1 to 18 by number. Fields not present keep the instance's
	/// current values, and unknown numbers go to extension data. Field 17 is read with ReadInt64 to
	/// match the Int64 write.
	/// </summary>
	private static global::netData.BattleCharData Read(global::netData.BattleCharData obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		// Every case below follows one pattern: create and register the instance if needed, read
		// the typed value, then assign it. The only difference is that string fields are not
		// assigned when the read returns null.
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				case 1:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.id = tmp;
					}break;
				case 2:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.headRes = tmp;
					}break;
				case 3:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.lightRes = tmp;
					}break;
				case 4:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.tipRes = tmp;
					}break;
				case 5:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.bodyRes = tmp;
					}break;
				case 6:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.eyeRes = tmp;
					}break;
				case 7:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.ghostRes = tmp;
					}break;
				case 8:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.name = tmp;
					}break;
				case 9:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.resCode = tmp;
					}break;
				case 10:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.lv = tmp;
					}break;
				case 11:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.sex = tmp;
					}break;
				case 12:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.serverId = tmp;
					}break;
				case 13:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.sid = tmp;
					}break;
				case 14:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.region = tmp;
					}break;
				case 15:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.tagetUid = tmp;
					}break;
				case 16:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.teamId = tmp;
					}break;
				case 17:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						long tmp = reader.ReadInt64();
						obj.roomId = tmp;
					}break;
				case 18:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.score = tmp;
					}break;
				default:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		// Reached when the stream held no fields for this object, so callers always receive a
		// non-null BattleCharData.
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleCharData(), reader);
		return obj;
	}
	/// <summary>
	/// Writes the five Int32 members of BattleData as varint fields 1 to 5, each skipped when zero.
	/// </summary>
	private static void Write(global::netData.BattleData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (!object.ReferenceEquals(obj.GetType(), typeof(global::netData.BattleData)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.BattleData), obj.GetType());
		{
			// Skipping zero means an all-zero BattleData is written as no bytes at all, apart from
			// any extension data.
			int tmp = obj.maxLen;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.winNum;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.killNum;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.maxKill;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.maxCombo;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads BattleData's five Int32 fields. A field left out by Write because it was zero is not
	/// assigned here, so a reused instance keeps its previous value for it.
	/// </summary>
	private static global::netData.BattleData Read(global::netData.BattleData obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				case 1:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.maxLen = tmp;
					}break;
				case 2:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.winNum = tmp;
					}break;
				case 3:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.killNum = tmp;
					}break;
				case 4:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.maxKill = tmp;
					}break;
				case 5:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.maxCombo = tmp;
					}break;
				default:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleData(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleData(), reader);
		return obj;
	}
	/// <summary>
	/// Writes BattleEndCharData, which mixes scalar fields with a repeated nested EnemyData list in
	/// field 8. Fields appear in number order, and the same default-skipping rules as the other
	/// writers apply.
	/// </summary>
	private static void Write(global::netData.BattleEndCharData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (!object.ReferenceEquals(obj.GetType(), typeof(global::netData.BattleEndCharData)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.BattleEndCharData), obj.GetType());
		{
			string tmp = obj.id;
			if (tmp != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
			}
		}
		{
			int tmp = obj.exp;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.money;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.maxLen;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.killNum;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.maxCombo;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			bool tmp = obj.isFirst;
			// isFirst is written only when true. A header of 0x38 (field 7, varint) followed by
			// 0x01 is the only form it takes on the wire.
			if (tmp != default(bool)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
			}
		}
		{
			System.Collections.Generic.List<global::netData.EnemyData> tmp = obj.enemyList;
			// Each enemy becomes its own length-delimited field-8 record, written through the
			// EnemyData overload of Write. Field 9 therefore follows all of the enemy records.
			if (tmp != null) {
				foreach (global::netData.EnemyData sub in tmp) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
					// The nested Write is enclosed by the Start/EndSubItem pair so its bytes get
					// their own length prefix; the EnemyData overload itself works on the same
					// writer.
					Write(sub, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(__t, writer);
				}
			}
		}
		{
			int tmp = obj.score;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		{
			int tmp = obj.rank;
			if (tmp != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
		}
		// Extension data goes last here as in the other writers, after score and rank.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads BattleEndCharData. Scalars are assigned per field, field 8 is read as a run of nested
	/// EnemyData messages, and unknown numbers are kept as extension data.
	/// </summary>
	private static global::netData.BattleEndCharData Read(global::netData.BattleEndCharData obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				case 1:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						string tmp = reader.ReadString();
						if (tmp != null) obj.id = tmp;
					}break;
				case 2:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.exp = tmp;
					}break;
				case 3:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.money = tmp;
					}break;
				case 4:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.maxLen = tmp;
					}break;
				case 5:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.killNum = tmp;
					}break;
				case 6:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.maxCombo = tmp;
					}break;
				case 7:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						bool tmp = reader.ReadBoolean();
						obj.isFirst = tmp;
					}break;
				case 8:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						// As with AwardListData, enemies are added to the existing enemyList when
						// it is set, and to a newly made list otherwise.
						System.Collections.Generic.List<global::netData.EnemyData> tmp = obj.enemyList ?? new System.Collections.Generic.List<global::netData.EnemyData>();
						// The field number is held so the loop can keep taking consecutive field-8
						// records without returning to the outer switch.
						int num = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken __t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each enemy is read from a null starting object, so the EnemyData
							// Read builds a new instance for every record, limited to that
							// record's bytes by the surrounding sub-item token.
							global::netData.EnemyData sub = Read(default(global::netData.EnemyData), reader);
							global::ProtoBuf.ProtoReader.EndSubItem(__t, reader);
							tmp.Add(sub);
						} while(reader.TryReadFieldHeader(num));
					}break;
				case 9:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.score = tmp;
					}break;
				case 10:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					{
						int tmp = reader.ReadInt32();
						obj.rank = tmp;
					}break;
				default:
					if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		// Ensures a BattleEndCharData is returned even when the message body was empty.
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::netData.BattleEndCharData(), reader);
		return obj;
	}
}
