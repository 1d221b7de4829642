public sealed partial class ProtocolSeralizer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills a from the reader one field at a time until ReadFieldHeader returns 0, which marks the
	/// end of the message or sub-item. The caller may pass null, and an instance is then created on
	/// the first field met. Field 1 goes to uid, 2 to killNum and 3 to isNew. Any other number is
	/// kept as extension data instead of being lost. A field number that appears twice overwrites
	/// the earlier value.
	/// </summary>
	private static netData.LocalEnemyData Read(netData.LocalEnemyData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The null check repeats in every case because any field may be the first one
				// seen. Creating the instance inside the branch means an input with no fields
				// reaches the fallback below instead.
				if (a == null)
				{
					netData.LocalEnemyData localEnemyData;
					// NoteObject tells the reader about the instance it has just created, before
					// any field is set on it. Every lazy creation in these readers uses the same
					// pattern.
					ProtoBuf.ProtoReader.NoteObject(localEnemyData = new netData.LocalEnemyData(), b);
					a = localEnemyData;
				}
				{
					string text;
					// If ReadString yields null, uid keeps whatever value it already had. A
					// caller-supplied instance is therefore not blanked by that field.
					if ((text = b.ReadString()) != null)
					{
						a.uid = text;
					}
				}
				continue;
			case 2:
				if (a == null)
				{
					netData.LocalEnemyData localEnemyData2;
					ProtoBuf.ProtoReader.NoteObject(localEnemyData2 = new netData.LocalEnemyData(), b);
					a = localEnemyData2;
				}
				// Read as a varint int32. Under standard protobuf encoding a negative killNum
				// occupies ten bytes on the wire.
				a.killNum = b.ReadInt32();
				continue;
			case 3:
				if (a == null)
				{
					netData.LocalEnemyData localEnemyData3;
					ProtoBuf.ProtoReader.NoteObject(localEnemyData3 = new netData.LocalEnemyData(), b);
					a = localEnemyData3;
				}
				a.isNew = b.ReadBoolean();
				continue;
			}
			// Reached only for field numbers that have no case. The instance must exist so
			// AppendExtensionData can consume the field's payload and store it on a. The loop then
			// moves on to the next header.
			if (a == null)
			{
				netData.LocalEnemyData localEnemyData4;
				ProtoBuf.ProtoReader.NoteObject(localEnemyData4 = new netData.LocalEnemyData(), b);
				a = localEnemyData4;
			}
			b.AppendExtensionData(a);
		}
		// An empty payload yields no headers, so the loop never runs. This fallback still returns
		// a new instance rather than null, holding whatever defaults its constructor sets.
		if (a == null)
		{
			netData.LocalEnemyData localEnemyData5;
			ProtoBuf.ProtoReader.NoteObject(localEnemyData5 = new netData.LocalEnemyData(), b);
			a = localEnemyData5;
		}
		return a;
	}

	/// <summary>
	/// Emits fields 1 to 8 in number order, then any stored extension data. A string is left out
	/// when it is null or empty, and pspType is left out when it is 0. The reader fills absent
	/// fields with the type's defaults, so an empty string and a missing one read back the same.
	/// </summary>
	private static void Write(netData.LoginParamsData a, ProtoBuf.ProtoWriter b)
	{
		// Exact type comparison: a derived instance makes ThrowUnexpectedSubtype throw, because
		// this method writes only this type's own fields.
		if (a.GetType() != typeof(netData.LoginParamsData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.LoginParamsData), a.GetType());
		}
		string userName;
		// The header for field 1 with wire type String is the single byte 0x0A, which is (1 << 3)
		// | 2. It is followed by the UTF-8 length and bytes, so "ab" is written as 0A 02 61 62.
		if ((userName = a.userName) != null && userName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(userName, b);
		}
		string password;
		if ((password = a.password) != null && password != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(password, b);
		}
		string psp;
		if ((psp = a.psp) != null && psp != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(psp, b);
		}
		string token;
		if ((token = a.token) != null && token != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(token, b);
		}
		string session;
		if ((session = a.session) != null && session != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(session, b);
		}
		string version;
		if ((version = a.version) != null && version != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(version, b);
		}
		string deviceId;
		if ((deviceId = a.deviceId) != null && deviceId != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(deviceId, b);
		}
		int pspType;
		// A value of 3 is written as header 0x40, which is (8 << 3) | 0, followed by varint 03. A
		// zero value writes nothing at all.
		if ((pspType = a.pspType) != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(pspType, b);
		}
		// Fields that Read stored as extension data are written back after the known ones. Unknown
		// fields therefore survive a read followed by a rewrite.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Follows the same lazy-create pattern as the LocalEnemyData reader. Fields 1 to 7 are strings
	/// and field 8 is the varint pspType. Input order does not matter, since each header is
	/// dispatched on its own.
	/// </summary>
	private static netData.LoginParamsData Read(netData.LoginParamsData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData = new netData.LoginParamsData(), b);
					a = loginParamsData;
				}
				{
					string text;
					// A null result from ReadString keeps the previous userName. The same rule
					// holds for the other six string cases.
					if ((text = b.ReadString()) != null)
					{
						a.userName = text;
					}
				}
				continue;
			case 2:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData2;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData2 = new netData.LoginParamsData(), b);
					a = loginParamsData2;
				}
				{
					string text2;
					if ((text2 = b.ReadString()) != null)
					{
						a.password = text2;
					}
				}
				continue;
			case 3:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData3;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData3 = new netData.LoginParamsData(), b);
					a = loginParamsData3;
				}
				{
					string text3;
					if ((text3 = b.ReadString()) != null)
					{
						a.psp = text3;
					}
				}
				continue;
			case 4:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData4;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData4 = new netData.LoginParamsData(), b);
					a = loginParamsData4;
				}
				{
					string text4;
					if ((text4 = b.ReadString()) != null)
					{
						a.token = text4;
					}
				}
				continue;
			case 5:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData5;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData5 = new netData.LoginParamsData(), b);
					a = loginParamsData5;
				}
				{
					string text5;
					if ((text5 = b.ReadString()) != null)
					{
						a.session = text5;
					}
				}
				continue;
			case 6:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData6;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData6 = new netData.LoginParamsData(), b);
					a = loginParamsData6;
				}
				{
					string text6;
					if ((text6 = b.ReadString()) != null)
					{
						a.version = text6;
					}
				}
				continue;
			case 7:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData7;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData7 = new netData.LoginParamsData(), b);
					a = loginParamsData7;
				}
				{
					string text7;
					if ((text7 = b.ReadString()) != null)
					{
						a.deviceId = text7;
					}
				}
				continue;
			case 8:
				if (a == null)
				{
					netData.LoginParamsData loginParamsData8;
					ProtoBuf.ProtoReader.NoteObject(loginParamsData8 = new netData.LoginParamsData(), b);
					a = loginParamsData8;
				}
				// The int32 read here is the counterpart of the WriteInt32 call for field 8 in the
				// writer above.
				a.pspType = b.ReadInt32();
				continue;
			}
			// Unknown field numbers land here and are kept on the instance as extension data.
			if (a == null)
			{
				netData.LoginParamsData loginParamsData9;
				ProtoBuf.ProtoReader.NoteObject(loginParamsData9 = new netData.LoginParamsData(), b);
				a = loginParamsData9;
			}
			b.AppendExtensionData(a);
		}
		// Input with no fields still gives a fresh default instance, never null.
		if (a == null)
		{
			netData.LoginParamsData loginParamsData10;
			ProtoBuf.ProtoReader.NoteObject(loginParamsData10 = new netData.LoginParamsData(), b);
			a = loginParamsData10;
		}
		return a;
	}

	/// <summary>
	/// Writes only userName, password and psp, as fields 1 to 3. For the same values, these bytes
	/// match what the LoginParamsData writer emits for its first three fields. Null or empty
	/// strings are skipped.
	/// </summary>
	private static void Write(netData.LoginPspParamsData a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(netData.LoginPspParamsData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.LoginPspParamsData), a.GetType());
		}
		string userName;
		if ((userName = a.userName) != null && userName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(userName, b);
		}
		string password;
		if ((password = a.password) != null && password != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(password, b);
		}
		string psp;
		if ((psp = a.psp) != null && psp != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(psp, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Maps fields 1 to 3 to userName, password and psp. Fields 4 to 8 of a LoginParamsData payload
	/// would end up in extension data here.
	/// </summary>
	private static netData.LoginPspParamsData Read(netData.LoginPspParamsData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (a == null)
				{
					netData.LoginPspParamsData loginPspParamsData;
					ProtoBuf.ProtoReader.NoteObject(loginPspParamsData = new netData.LoginPspParamsData(), b);
					a = loginPspParamsData;
				}
				{
					string text;
					if ((text = b.ReadString()) != null)
					{
						a.userName = text;
					}
				}
				continue;
			case 2:
				if (a == null)
				{
					netData.LoginPspParamsData loginPspParamsData2;
					ProtoBuf.ProtoReader.NoteObject(loginPspParamsData2 = new netData.LoginPspParamsData(), b);
					a = loginPspParamsData2;
				}
				{
					string text2;
					if ((text2 = b.ReadString()) != null)
					{
						a.password = text2;
					}
				}
				continue;
			case 3:
				if (a == null)
				{
					netData.LoginPspParamsData loginPspParamsData3;
					ProtoBuf.ProtoReader.NoteObject(loginPspParamsData3 = new netData.LoginPspParamsData(), b);
					a = loginPspParamsData3;
				}
				{
					string text3;
					if ((text3 = b.ReadString()) != null)
					{
						a.psp = text3;
					}
				}
				continue;
			}
			if (a == null)
			{
				netData.LoginPspParamsData loginPspParamsData4;
				ProtoBuf.ProtoReader.NoteObject(loginPspParamsData4 = new netData.LoginPspParamsData(), b);
				a = loginPspParamsData4;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			netData.LoginPspParamsData loginPspParamsData5;
			ProtoBuf.ProtoReader.NoteObject(loginPspParamsData5 = new netData.LoginPspParamsData(), b);
			a = loginPspParamsData5;
		}
		return a;
	}

	/// <summary>
	/// A data of 0 writes no field, so the message may consist only of extension data or be empty.
	/// A data of 150 becomes 08 96 01.
	/// </summary>
	private static void Write(netData.LongData a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(netData.LongData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.LongData), a.GetType());
		}
		long data;
		if ((data = a.data) != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt64(data, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Uses an if/else instead of a switch because field 1 is the only known field. A repeated
	/// field 1 overwrites data with the later value.
	/// </summary>
	private static netData.LongData Read(netData.LongData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			// Every field number other than 1 is stored as extension data.
			if (num != 1)
			{
				if (a == null)
				{
					netData.LongData longData;
					ProtoBuf.ProtoReader.NoteObject(longData = new netData.LongData(), b);
					a = longData;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					netData.LongData longData2;
					ProtoBuf.ProtoReader.NoteObject(longData2 = new netData.LongData(), b);
					a = longData2;
				}
				// Read as a varint int64, the counterpart of WriteInt64 in the writer.
				long data = b.ReadInt64();
				a.data = data;
			}
		}
		// Empty input returns a default instance whose data is left as the constructor set it.
		if (a == null)
		{
			netData.LongData longData3;
			ProtoBuf.ProtoReader.NoteObject(longData3 = new netData.LongData(), b);
			a = longData3;
		}
		return a;
	}

	/// <summary>
	/// Each element gets its own header instead of sharing one packed block, so [1, 300] becomes 08
	/// 01 08 AC 02. A null list and an empty list both write nothing, and the reader cannot tell
	/// them apart.
	/// </summary>
	private static void Write(netData.LongDatas a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(netData.LongDatas))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.LongDatas), a.GetType());
		}
		System.Collections.Generic.List<long> datas;
		if ((datas = a.datas) != null)
		{
			System.Collections.Generic.List<long> list = datas;
			foreach (long item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt64(item, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Accepts field 1 in two forms: the unpacked form that Write produces, and the packed
	/// length-delimited form. Other field numbers go to extension data.
	/// </summary>
	private static netData.LongDatas Read(netData.LongDatas a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					netData.LongDatas longDatas;
					ProtoBuf.ProtoReader.NoteObject(longDatas = new netData.LongDatas(), b);
					a = longDatas;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					netData.LongDatas longDatas2;
					ProtoBuf.ProtoReader.NoteObject(longDatas2 = new netData.LongDatas(), b);
					a = longDatas2;
				}
				System.Collections.Generic.List<long> list;
				if ((list = a.datas) == null)
				{
					list = new System.Collections.Generic.List<long>();
				}
				// Wire type String means packed, with all values in one length-prefixed block. For
				// example, 0A 03 01 AC 02 holds 1 and 300. Any other wire type is read as one
				// varint per header.
				if (b.WireType != ProtoBuf.WireType.String)
				{
					// TryReadFieldHeader advances only when the next header has the same field
					// number. A run of consecutive unpacked entries is thus consumed here, and a
					// different header is left for the outer loop.
					int fieldNumber = b.FieldNumber;
					do
					{
						list.Add(b.ReadInt64());
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// StartSubItem limits reading to the block's length, and EndSubItem restores
					// the outer limit using the token. HasSubValue turns false once the block is
					// used up.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
					{
						list.Add(b.ReadInt64());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, b);
				}
			}
		}
		if (a == null)
		{
			netData.LongDatas longDatas3;
			ProtoBuf.ProtoReader.NoteObject(longDatas3 = new netData.LongDatas(), b);
			a = longDatas3;
		}
		return a;
	}

	/// <summary>
	/// Key and value are both omitted at 0, so the pair key 0 and value 0 serializes to no bytes
	/// besides extension data.
	/// </summary>
	private static void Write(netData.LongIntData a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(netData.LongIntData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.LongIntData), a.GetType());
		}
		long key;
		if ((key = a.key) != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt64(key, b);
		}
		int value;
		if ((value = a.value) != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(value, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 is a varint int64 key and field 2 a varint int32 value. Anything else is kept as
	/// extension data.
	/// </summary>
	private static netData.LongIntData Read(netData.LongIntData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					netData.LongIntData longIntData;
					ProtoBuf.ProtoReader.NoteObject(longIntData = new netData.LongIntData(), b);
					a = longIntData;
				}
				long key = b.ReadInt64();
				a.key = key;
				continue;
			}
			case 2:
				if (a == null)
				{
					netData.LongIntData longIntData2;
					ProtoBuf.ProtoReader.NoteObject(longIntData2 = new netData.LongIntData(), b);
					a = longIntData2;
				}
				a.value = b.ReadInt32();
				continue;
			}
			if (a == null)
			{
				netData.LongIntData longIntData3;
				ProtoBuf.ProtoReader.NoteObject(longIntData3 = new netData.LongIntData(), b);
				a = longIntData3;
			}
			b.AppendExtensionData(a);
		}
		// Empty input returns a default instance instead of null.
		if (a == null)
		{
			netData.LongIntData longIntData4;
			ProtoBuf.ProtoReader.NoteObject(longIntData4 = new netData.LongIntData(), b);
			a = longIntData4;
		}
		return a;
	}

	/// <summary>
	/// Unlike every other field here, id is written unconditionally, so id 0 still produces 08 00.
	/// The remaining scalars are omitted at their defaults.
	/// </summary>
	private static void Write(netData.MailData a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(netData.MailData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.MailData), a.GetType());
		}
		long id = a.id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt64(id, b);
		string sender;
		if ((sender = a.sender) != null && sender != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(sender, b);
		}
		string mailTitle;
		if ((mailTitle = a.mailTitle) != null && mailTitle != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(mailTitle, b);
		}
		long mailTime;
		if ((mailTime = a.mailTime) != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt64(mailTime, b);
		}
		bool mailRead;
		// false is the default and is skipped. true is written as header 0x28, which is (5 << 3) |
		// 0, followed by 01.
		if ((mailRead = a.mailRead))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteBoolean(mailRead, b);
		}
		int mailAttach;
		if ((mailAttach = a.mailAttach) != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(mailAttach, b);
		}
		string mailText;
		if ((mailText = a.mailText) != null && mailText != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(mailText, b);
		}
		System.Collections.Generic.List<netData.AwardData> awardList;
		if ((awardList = a.awardList) != null)
		{
			System.Collections.Generic.List<netData.AwardData> list = awardList;
			// Each award is a length-delimited sub-message under field 8, and a null list writes
			// none. The token returned by StartSubItem must be handed to EndSubItem after the
			// AwardData overload of Write runs. That pairing is what frames the nested message
			// with its length.
			foreach (netData.AwardData item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fields 1 to 7 are scalars and strings read in any order. Field 8 carries AwardData
	/// sub-messages, and unknown numbers go to extension data.
	/// </summary>
	private static netData.MailData Read(netData.MailData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (a == null)
				{
					netData.MailData mailData;
					ProtoBuf.ProtoReader.NoteObject(mailData = new netData.MailData(), b);
					a = mailData;
				}
				// id is read even when 0 was sent. This matches the writer, which always emits
				// field 1.
				a.id = b.ReadInt64();
				continue;
			case 2:
				if (a == null)
				{
					netData.MailData mailData2;
					ProtoBuf.ProtoReader.NoteObject(mailData2 = new netData.MailData(), b);
					a = mailData2;
				}
				{
					string text2;
					if ((text2 = b.ReadString()) != null)
					{
						a.sender = text2;
					}
				}
				continue;
			case 3:
				if (a == null)
				{
					netData.MailData mailData3;
					ProtoBuf.ProtoReader.NoteObject(mailData3 = new netData.MailData(), b);
					a = mailData3;
				}
				{
					string text3;
					if ((text3 = b.ReadString()) != null)
					{
						a.mailTitle = text3;
					}
				}
				continue;
			case 4:
				if (a == null)
				{
					netData.MailData mailData4;
					ProtoBuf.ProtoReader.NoteObject(mailData4 = new netData.MailData(), b);
					a = mailData4;
				}
				a.mailTime = b.ReadInt64();
				continue;
			case 5:
				if (a == null)
				{
					netData.MailData mailData5;
					ProtoBuf.ProtoReader.NoteObject(mailData5 = new netData.MailData(), b);
					a = mailData5;
				}
				a.mailRead = b.ReadBoolean();
				continue;
			case 6:
				if (a == null)
				{
					netData.MailData mailData6;
					ProtoBuf.ProtoReader.NoteObject(mailData6 = new netData.MailData(), b);
					a = mailData6;
				}
				a.mailAttach = b.ReadInt32();
				continue;
			case 7:
				if (a == null)
				{
					netData.MailData mailData7;
					ProtoBuf.ProtoReader.NoteObject(mailData7 = new netData.MailData(), b);
					a = mailData7;
				}
				{
					string text;
					if ((text = b.ReadString()) != null)
					{
						a.mailText = text;
					}
				}
				continue;
			case 8:
				if (a == null)
				{
					netData.MailData mailData8;
					ProtoBuf.ProtoReader.NoteObject(mailData8 = new netData.MailData(), b);
					a = mailData8;
				}
				{
					// Each pass frames one sub-message and decodes it with the AwardData overload
					// of Read, passing null so a new item is built per element. TryReadFieldHeader
					// keeps consuming consecutive field-8 headers inside this loop.
					System.Collections.Generic.List<netData.AwardData> list = a.awardList ?? new System.Collections.Generic.List<netData.AwardData>();
					int fieldNumber = b.FieldNumber;
					do
					{
						System.Collections.Generic.List<netData.AwardData> list2 = list;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
						// The cast to AwardData picks the overload, since these Read methods
						// differ only by parameter type.
						netData.AwardData item = Read((netData.AwardData)null, b);
						ProtoBuf.ProtoReader.EndSubItem(token, b);
						list2.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}
			if (a == null)
			{
				netData.MailData mailData9;
				ProtoBuf.ProtoReader.NoteObject(mailData9 = new netData.MailData(), b);
				a = mailData9;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			netData.MailData mailData10;
			ProtoBuf.ProtoReader.NoteObject(mailData10 = new netData.MailData(), b);
			a = mailData10;
		}
		return a;
	}

	/// <summary>
	/// Three repeated fields are written in order. addList and updateList are MailData sub-messages
	/// under fields 1 and 2, and reuse the MailData writer. delList holds int64 ids, written
	/// unpacked with one header each. Null lists are skipped.
	/// </summary>
	private static void Write(netData.MailsData a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(netData.MailsData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.MailsData), a.GetType());
		}
		System.Collections.Generic.List<netData.MailData> addList;
		if ((addList = a.addList) != null)
		{
			System.Collections.Generic.List<netData.MailData> list = addList;
			foreach (netData.MailData item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		System.Collections.Generic.List<netData.MailData> updateList;
		if ((updateList = a.updateList) != null)
		{
			System.Collections.Generic.List<netData.MailData> list2 = updateList;
			foreach (netData.MailData item2 in list2)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(item2, b);
				Write(item2, b);
				ProtoBuf.ProtoWriter.EndSubItem(token2, b);
			}
		}
		System.Collections.Generic.List<long> delList;
		if ((delList = a.delList) != null)
		{
			System.Collections.Generic.List<long> list3 = delList;
			foreach (long item3 in list3)
			{
				// Every id gets its own field-3 header. Ids 7 and 9 become 18 07 18 09.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt64(item3, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Cases 1 and 2 both decode MailData sub-messages and differ only in the list they start from.
	/// Case 3 accepts ids in packed or unpacked form, like the LongDatas reader.
	/// </summary>
	private static netData.MailsData Read(netData.MailsData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					netData.MailsData mailsData;
					ProtoBuf.ProtoReader.NoteObject(mailsData = new netData.MailsData(), b);
					a = mailsData;
				}
				System.Collections.Generic.List<netData.MailData> list = a.addList ?? new System.Collections.Generic.List<netData.MailData>();
				int fieldNumber = b.FieldNumber;
				do
				{
					System.Collections.Generic.List<netData.MailData> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
					// Passing null makes the MailData reader create a new instance for each
					// sub-message. That instance is framed by the StartSubItem and EndSubItem pair
					// around it.
					netData.MailData item = Read((netData.MailData)null, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					list2.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					netData.MailsData mailsData2;
					ProtoBuf.ProtoReader.NoteObject(mailsData2 = new netData.MailsData(), b);
					a = mailsData2;
				}
				System.Collections.Generic.List<netData.MailData> list3 = a.updateList ?? new System.Collections.Generic.List<netData.MailData>();
				int fieldNumber2 = b.FieldNumber;
				do
				{
					System.Collections.Generic.List<netData.MailData> list4 = list3;
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
					netData.MailData item2 = Read((netData.MailData)null, b);
					ProtoBuf.ProtoReader.EndSubItem(token2, b);
					list4.Add(item2);
				}
				while (b.TryReadFieldHeader(fieldNumber2));
				continue;
			}
			case 3:
			{
				if (a == null)
				{
					netData.MailsData mailsData3;
					ProtoBuf.ProtoReader.NoteObject(mailsData3 = new netData.MailsData(), b);
					a = mailsData3;
				}
				System.Collections.Generic.List<long> list5 = a.delList ?? new System.Collections.Generic.List<long>();
				// Packed ids arrive as a single String-typed block, and unpacked ids arrive as
				// repeated varint headers.
				if (b.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber3 = b.FieldNumber;
					do
					{
						list5.Add(b.ReadInt64());
					}
					while (b.TryReadFieldHeader(fieldNumber3));
				}
				else
				{
					ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
					{
						list5.Add(b.ReadInt64());
					}
					ProtoBuf.ProtoReader.EndSubItem(token3, b);
				}
				continue;
			}
			}
			// Field numbers other than 1 to 3 are kept as extension data.
			if (a == null)
			{
				netData.MailsData mailsData4;
				ProtoBuf.ProtoReader.NoteObject(mailsData4 = new netData.MailsData(), b);
				a = mailsData4;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			netData.MailsData mailsData5;
			ProtoBuf.ProtoReader.NoteObject(mailsData5 = new netData.MailsData(), b);
			a = mailsData5;
		}
		return a;
	}

	/// <summary>
	/// Coordinates equal to 0 are left out. x 0 and y 5 writes only 10 05, and reading that back
	/// gives x from the instance's default.
	/// </summary>
	private static void Write(netData.MapPointData a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(netData.MapPointData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.MapPointData), a.GetType());
		}
		int x;
		if ((x = a.x) != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(x, b);
		}
		int y;
		if ((y = a.y) != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(y, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 sets x and field 2 sets y, both as varint int32. A repeated number overwrites the
	/// earlier value.
	/// </summary>
	private static netData.MapPointData Read(netData.MapPointData a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (a == null)
				{
					netData.MapPointData mapPointData;
					ProtoBuf.ProtoReader.NoteObject(mapPointData = new netData.MapPointData(), b);
					a = mapPointData;
				}
				a.x = b.ReadInt32();
				continue;
			case 2:
				if (a == null)
				{
					netData.MapPointData mapPointData2;
					ProtoBuf.ProtoReader.NoteObject(mapPointData2 = new netData.MapPointData(), b);
					a = mapPointData2;
				}
				a.y = b.ReadInt32();
				continue;
			}
			// Field numbers other than 1 and 2 are stored as extension data, so the writer can
			// emit them again.
			if (a == null)
			{
				netData.MapPointData mapPointData3;
				ProtoBuf.ProtoReader.NoteObject(mapPointData3 = new netData.MapPointData(), b);
				a = mapPointData3;
			}
			b.AppendExtensionData(a);
		}
		// An empty message yields a default MapPointData instead of null.
		if (a == null)
		{
			netData.MapPointData mapPointData4;
			ProtoBuf.ProtoReader.NoteObject(mapPointData4 = new netData.MapPointData(), b);
			a = mapPointData4;
		}
		return a;
	}
}
