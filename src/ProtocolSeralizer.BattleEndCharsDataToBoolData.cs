/*
 * Converts several message types to and from the protobuf wire format using protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each Write overload first rejects subclasses, then emits
 * every field with its field number and wire type, mostly skipping values equal to a per-field
 * default, and ends by re-emitting any stored extension data. Each Read overload loops over field
 * headers until the reader reports the end of the message. It creates the target object lazily and
 * registers it with the reader, and it keeps unknown fields as extension data. List-valued types
 * write each element as a length-prefixed sub-message bracketed by sub-item tokens, and they read
 * elements back through the element type's own Read overload.
 */
using netData;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtocolSeralizer : TypeModel {
	/// <summary>
	/// Writes each entry of dataList as a repeated field 1. A null list and an empty list both
	/// produce no bytes, so a reader cannot tell them apart.
	/// </summary>
	private static void Write(BattleEndCharsData a, ProtoWriter b)
	{
		// Only the exact type is accepted; a derived instance would have extra state that this
		// method never writes, so ThrowUnexpectedSubtype aborts instead.
		if (a.GetType() != typeof(BattleEndCharsData))
		{
			ThrowUnexpectedSubtype(typeof(BattleEndCharsData), a.GetType());
		}
		List<BattleEndCharData> dataList = a.dataList;
		if (dataList != null)
		{
			foreach (BattleEndCharData item in dataList)
			{
				// WireType.String marks a length-delimited field, which is how nested messages are
				// framed.
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				// StartSubItem reserves room for the length prefix and EndSubItem fills it in once
				// the element is written, so every token must be ended, and in the same nesting
				// order.
				SubItemToken token = ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		// Unknown fields captured by an earlier Read are written back here, so data from newer
		// peers survives a read-then-write round trip.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Returns the message decoded from the current reader position; when a is null a new instance
	/// is created on the first field or at the end.
	/// </summary>
	private static BattleEndCharsData Read(BattleEndCharsData a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Unrecognised field numbers are stored as extension data; continue skips the list
			// code below and goes to the next header.
			default:
				if (a == null)
				{
					BattleEndCharsData o = (a = new BattleEndCharsData());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				continue;
			// Field 1 only leaves the switch; the repeated-element reading follows it.
			case 1:
				break;
			}
			if (a == null)
			{
				BattleEndCharsData o2 = (a = new BattleEndCharsData());
				ProtoReader.NoteObject(o2, b);
			}
			List<BattleEndCharData> list = a.dataList ?? new List<BattleEndCharData>();
			// The current field number is kept so the inner loop can pull further entries of the
			// same field without going back to the outer switch.
			int fieldNumber = b.FieldNumber;
			// TryReadFieldHeader consumes the next header only if it carries the same field
			// number. Three consecutive field-1 entries are therefore read in one pass; if another
			// field comes between them, control returns to the outer loop and a later field-1
			// block appends again.
			do
			{
				List<BattleEndCharData> list2 = list;
				SubItemToken token = ProtoReader.StartSubItem(b);
				// Passing null makes the element reader build a fresh BattleEndCharData for every
				// entry instead of reusing one.
				BattleEndCharData item = Read((BattleEndCharData)null, b);
				ProtoReader.EndSubItem(token, b);
				list2.Add(item);
			}
			while (b.TryReadFieldHeader(fieldNumber));
		}
		// A message with no fields still yields an object, so callers never get null back.
		if (a == null)
		{
			BattleEndCharsData o3 = (a = new BattleEndCharsData());
			ProtoReader.NoteObject(o3, b);
		}
		return a;
	}

	/// <summary>
	/// Writes strings only when non-null, and writes integers only when they differ from a
	/// per-field default: lv 1, region 0, sex 2, pos 0, dan 1.
	/// </summary>
	private static void Write(BattleInviteChar a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BattleInviteChar))
		{
			ThrowUnexpectedSubtype(typeof(BattleInviteChar), a.GetType());
		}
		string uid = a.uid;
		if (uid != null)
		{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				ProtoWriter.WriteString(uid, b);
		}
		string name = a.name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(name, b);
			}
		int lv = a.lv;
		// Example: lv 1 writes nothing and the reader keeps whatever the constructor set; lv 5
		// writes header 3 followed by varint 5.
		if (lv != 1)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(lv, b);
		}
		int region = a.region;
		if (region != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(region, b);
		}
		string iconUrl = a.iconUrl;
		// iconUrl is skipped for both null and "", while uid and name are skipped only for null,
		// so an empty uid is still sent as a zero-length string.
		if (iconUrl != null && iconUrl != "")
		{
				ProtoWriter.WriteFieldHeader(5, WireType.String, b);
				ProtoWriter.WriteString(iconUrl, b);
		}
		int sex = a.sex;
		// The default here is 2, not 0, so sex 0 is written while sex 2 is omitted.
		if (sex != 2)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(sex, b);
		}
		int pos = a.pos;
		if (pos != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(pos, b);
		}
		int dan = a.dan;
		if (dan != 1)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteInt32(dan, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fields absent from the input keep the values set by new BattleInviteChar() or already held
	/// by a. If a field number appears twice, the later value overwrites the earlier one.
	/// </summary>
	private static BattleInviteChar Read(BattleInviteChar a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BattleInviteChar o = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o, b);
				}
				// Unknown fields are kept on the object so Write can emit them again.
				b.AppendExtensionData(a);
				break;
			case 1:
			{
				if (a == null)
				{
					BattleInviteChar o2 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o2, b);
				}
				string text = b.ReadString();
				// The string is assigned only when non-null, so a null result leaves the existing
				// value in place.
				if (text != null)
				{
					a.uid = text;
				}
				break;
			}
			case 2:
			{
				if (a == null)
				{
					BattleInviteChar o3 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o3, b);
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.name = text2;
				}
				break;
			}
			case 3:
				if (a == null)
				{
					BattleInviteChar o4 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o4, b);
				}
				a.lv = b.ReadInt32();
				break;
			case 4:
				if (a == null)
				{
					BattleInviteChar o5 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o5, b);
				}
				a.region = b.ReadInt32();
				break;
			case 5:
			{
				if (a == null)
				{
					BattleInviteChar o6 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o6, b);
				}
				string text3 = b.ReadString();
				if (text3 != null)
				{
					a.iconUrl = text3;
				}
				break;
			}
			case 6:
				if (a == null)
				{
					BattleInviteChar o7 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o7, b);
				}
				a.sex = b.ReadInt32();
				break;
			case 7:
				if (a == null)
				{
					BattleInviteChar o8 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o8, b);
				}
				a.pos = b.ReadInt32();
				break;
			case 8:
				if (a == null)
				{
					BattleInviteChar o9 = (a = new BattleInviteChar());
					ProtoReader.NoteObject(o9, b);
				}
				a.dan = b.ReadInt32();
				break;
			}
		}
		if (a == null)
		{
			BattleInviteChar o10 = (a = new BattleInviteChar());
			ProtoReader.NoteObject(o10, b);
		}
		return a;
	}

	/// <summary>
	/// Writes each element of charList as a repeated length-delimited field 1, with each element
	/// encoded by the BattleInviteChar writer above.
	/// </summary>
	private static void Write(BattleInviteChars a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BattleInviteChars))
		{
			ThrowUnexpectedSubtype(typeof(BattleInviteChars), a.GetType());
		}
		List<BattleInviteChar> charList = a.charList;
		if (charList != null)
		{
			foreach (BattleInviteChar item in charList)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Collects field-1 entries into a list of BattleInviteChar. Each entry is decoded by the
	/// single-item Read above, which starts with null so every element is a new object.
	/// </summary>
	private static BattleInviteChars Read(BattleInviteChars a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BattleInviteChars o = (a = new BattleInviteChars());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
				break;
			}
			if (a == null)
			{
				BattleInviteChars o2 = (a = new BattleInviteChars());
				ProtoReader.NoteObject(o2, b);
			}
			List<BattleInviteChar> list = a.charList ?? new List<BattleInviteChar>();
			int fieldNumber = b.FieldNumber;
			do
			{
				List<BattleInviteChar> list2 = list;
				SubItemToken token = ProtoReader.StartSubItem(b);
				BattleInviteChar item = Read((BattleInviteChar)null, b);
				ProtoReader.EndSubItem(token, b);
				list2.Add(item);
			}
			while (b.TryReadFieldHeader(fieldNumber));
		}
		if (a == null)
		{
			BattleInviteChars o3 = (a = new BattleInviteChars());
			ProtoReader.NoteObject(o3, b);
		}
		return a;
	}

	/// <summary>
	/// sid is skipped when null or empty; battleServerId and roomId are skipped when zero, and
	/// roomId is encoded as a 64-bit varint.
	/// </summary>
	private static void Write(BattleReturnData a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BattleReturnData))
		{
			ThrowUnexpectedSubtype(typeof(BattleReturnData), a.GetType());
		}
		string sid = a.sid;
		if (sid != null && sid != "")
		{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				ProtoWriter.WriteString(sid, b);
		}
		int battleServerId = a.battleServerId;
		if (battleServerId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(battleServerId, b);
		}
		long roomId = a.roomId;
		if (roomId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt64(roomId, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// A zero roomId never appears on the wire, so after reading it stays at the object's initial
	/// value.
	/// </summary>
	private static BattleReturnData Read(BattleReturnData a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BattleReturnData o = (a = new BattleReturnData());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				break;
			case 1:
			{
				if (a == null)
				{
					BattleReturnData o2 = (a = new BattleReturnData());
					ProtoReader.NoteObject(o2, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.sid = text;
				}
				break;
			}
			case 2:
				if (a == null)
				{
					BattleReturnData o3 = (a = new BattleReturnData());
					ProtoReader.NoteObject(o3, b);
				}
				a.battleServerId = b.ReadInt32();
				break;
			case 3:
				if (a == null)
				{
					BattleReturnData o4 = (a = new BattleReturnData());
					ProtoReader.NoteObject(o4, b);
				}
				a.roomId = b.ReadInt64();
				break;
			}
		}
		if (a == null)
		{
			BattleReturnData o5 = (a = new BattleReturnData());
			ProtoReader.NoteObject(o5, b);
		}
		return a;
	}

	/// <summary>
	/// Defaults that suppress output: id and name on null, maxNum 50, nowNum 0, roomType 0,
	/// roomTime 10, password false, ip null or empty, port 0.
	/// </summary>
	private static void Write(BattleRoomData a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BattleRoomData))
		{
			ThrowUnexpectedSubtype(typeof(BattleRoomData), a.GetType());
		}
		string id = a.id;
		if (id != null)
		{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				ProtoWriter.WriteString(id, b);
		}
		string name = a.name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(name, b);
			}
		int maxNum = a.maxNum;
		// Example: maxNum 50 writes nothing, while maxNum 0 writes header 3 followed by varint 0,
		// so the reader then sees 0 instead of its initial value.
		if (maxNum != 50)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(maxNum, b);
		}
		int nowNum = a.nowNum;
		if (nowNum != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(nowNum, b);
		}
		int roomType = a.roomType;
		if (roomType != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(roomType, b);
		}
		int roomTime = a.roomTime;
		if (roomTime != 10)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(roomTime, b);
		}
		bool password = a.password;
		// Only true is written, so a false password is carried by the absence of field 7.
		if (password)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteBoolean(password, b);
		}
		string ip = a.ip;
		if (ip != null && ip != "")
		{
				ProtoWriter.WriteFieldHeader(8, WireType.String, b);
				ProtoWriter.WriteString(ip, b);
		}
		int port = a.port;
		if (port != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteInt32(port, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Each case creates the object lazily before assigning, so the first recognised or unknown
	/// field decides when the instance exists.
	/// </summary>
	private static BattleRoomData Read(BattleRoomData a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BattleRoomData o = (a = new BattleRoomData());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				break;
			case 1:
			{
				if (a == null)
				{
					BattleRoomData o2 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o2, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.id = text;
				}
				break;
			}
			case 2:
			{
				if (a == null)
				{
					BattleRoomData o3 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o3, b);
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.name = text2;
				}
				break;
			}
			case 3:
				if (a == null)
				{
					BattleRoomData o4 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o4, b);
				}
				a.maxNum = b.ReadInt32();
				break;
			case 4:
				if (a == null)
				{
					BattleRoomData o5 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o5, b);
				}
				a.nowNum = b.ReadInt32();
				break;
			case 5:
				if (a == null)
				{
					BattleRoomData o6 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o6, b);
				}
				a.roomType = b.ReadInt32();
				break;
			case 6:
				if (a == null)
				{
					BattleRoomData o7 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o7, b);
				}
				a.roomTime = b.ReadInt32();
				break;
			case 7:
				if (a == null)
				{
					BattleRoomData o8 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o8, b);
				}
				// ReadBoolean decodes the varint written by WriteBoolean.
				a.password = b.ReadBoolean();
				break;
			case 8:
			{
				if (a == null)
				{
					BattleRoomData o9 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o9, b);
				}
				string text3 = b.ReadString();
				if (text3 != null)
				{
					a.ip = text3;
				}
				break;
			}
			case 9:
				if (a == null)
				{
					BattleRoomData o10 = (a = new BattleRoomData());
					ProtoReader.NoteObject(o10, b);
				}
				a.port = b.ReadInt32();
				break;
			}
		}
		if (a == null)
		{
			BattleRoomData o11 = (a = new BattleRoomData());
			ProtoReader.NoteObject(o11, b);
		}
		return a;
	}

	/// <summary>
	/// Field 1 is the scalar total, skipped when zero, and field 2 repeats once per room as a
	/// nested BattleRoomData message.
	/// </summary>
	private static void Write(BattleRoomsData a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BattleRoomsData))
		{
			ThrowUnexpectedSubtype(typeof(BattleRoomsData), a.GetType());
		}
		int total = a.total;
		if (total != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(total, b);
		}
		List<BattleRoomData> roomList = a.roomList;
		if (roomList != null)
		{
			foreach (BattleRoomData item in roomList)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Here the list is read inside case 2 and ends with break, unlike the list-only readers where
	/// the same code follows the switch. Both lead back to the outer header loop.
	/// </summary>
	private static BattleRoomsData Read(BattleRoomsData a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BattleRoomsData o = (a = new BattleRoomsData());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				break;
			case 1:
				if (a == null)
				{
					BattleRoomsData o2 = (a = new BattleRoomsData());
					ProtoReader.NoteObject(o2, b);
				}
				a.total = b.ReadInt32();
				break;
			case 2:
			{
				if (a == null)
				{
					BattleRoomsData o3 = (a = new BattleRoomsData());
					ProtoReader.NoteObject(o3, b);
				}
				// Rooms are appended to list, one per field-2 entry, each read from its own
				// sub-item.
				List<BattleRoomData> list = a.roomList ?? new List<BattleRoomData>();
				int fieldNumber = b.FieldNumber;
				do
				{
					List<BattleRoomData> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					BattleRoomData item = Read((BattleRoomData)null, b);
					ProtoReader.EndSubItem(token, b);
					list2.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				break;
			}
			}
		}
		if (a == null)
		{
			BattleRoomsData o4 = (a = new BattleRoomsData());
			ProtoReader.NoteObject(o4, b);
		}
		return a;
	}

	/// <summary>
	/// result is written even when false, so field 1 always appears in the output, unlike BoolData
	/// which omits false; the three strings are skipped only when null.
	/// </summary>
	private static void Write(BindAccData a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BindAccData))
		{
			ThrowUnexpectedSubtype(typeof(BindAccData), a.GetType());
		}
			bool result = a.result;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteBoolean(result, b);
		string uid = a.uid;
		if (uid != null)
		{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(uid, b);
		}
		string token = a.token;
		if (token != null)
		{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				ProtoWriter.WriteString(token, b);
		}
		string username = a.username;
		if (username != null)
		{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				ProtoWriter.WriteString(username, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fields are matched by number and not by order, so input with field 4 before field 1 decodes
	/// the same way.
	/// </summary>
	private static BindAccData Read(BindAccData a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BindAccData o = (a = new BindAccData());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				break;
			case 1:
				if (a == null)
				{
					BindAccData o2 = (a = new BindAccData());
					ProtoReader.NoteObject(o2, b);
				}
				a.result = b.ReadBoolean();
				break;
			case 2:
			{
				if (a == null)
				{
					BindAccData o3 = (a = new BindAccData());
					ProtoReader.NoteObject(o3, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.uid = text;
				}
				break;
			}
			case 3:
			{
				if (a == null)
				{
					BindAccData o4 = (a = new BindAccData());
					ProtoReader.NoteObject(o4, b);
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.token = text2;
				}
				break;
			}
			case 4:
			{
				if (a == null)
				{
					BindAccData o5 = (a = new BindAccData());
					ProtoReader.NoteObject(o5, b);
				}
				string text3 = b.ReadString();
				if (text3 != null)
				{
					a.username = text3;
				}
				break;
			}
			}
		}
		if (a == null)
		{
			BindAccData o6 = (a = new BindAccData());
			ProtoReader.NoteObject(o6, b);
		}
		return a;
	}

	/// <summary>
	/// Same layout as BindAccData, except that field 4 holds mobile instead of username.
	/// </summary>
	private static void Write(BindMobileData a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BindMobileData))
		{
			ThrowUnexpectedSubtype(typeof(BindMobileData), a.GetType());
		}
			bool result = a.result;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteBoolean(result, b);
		string uid = a.uid;
		if (uid != null)
		{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(uid, b);
		}
		string token = a.token;
		if (token != null)
		{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				ProtoWriter.WriteString(token, b);
		}
		string mobile = a.mobile;
		if (mobile != null)
		{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				ProtoWriter.WriteString(mobile, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// An empty string read for a field still replaces the current value, because only null is
	/// filtered out.
	/// </summary>
	private static BindMobileData Read(BindMobileData a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BindMobileData o = (a = new BindMobileData());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				break;
			case 1:
				if (a == null)
				{
					BindMobileData o2 = (a = new BindMobileData());
					ProtoReader.NoteObject(o2, b);
				}
				a.result = b.ReadBoolean();
				break;
			case 2:
			{
				if (a == null)
				{
					BindMobileData o3 = (a = new BindMobileData());
					ProtoReader.NoteObject(o3, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.uid = text;
				}
				break;
			}
			case 3:
			{
				if (a == null)
				{
					BindMobileData o4 = (a = new BindMobileData());
					ProtoReader.NoteObject(o4, b);
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.token = text2;
				}
				break;
			}
			case 4:
			{
				if (a == null)
				{
					BindMobileData o5 = (a = new BindMobileData());
					ProtoReader.NoteObject(o5, b);
				}
				string text3 = b.ReadString();
				if (text3 != null)
				{
					a.mobile = text3;
				}
				break;
			}
			}
		}
		if (a == null)
		{
			BindMobileData o6 = (a = new BindMobileData());
			ProtoReader.NoteObject(o6, b);
		}
		return a;
	}

	/// <summary>
	/// A false data value produces no field at all, so BoolData(false) plus no extension data
	/// encodes to an empty message.
	/// </summary>
	private static void Write(BoolData a, ProtoWriter b)
	{
		if (a.GetType() != typeof(BoolData))
		{
			ThrowUnexpectedSubtype(typeof(BoolData), a.GetType());
		}
		bool data = a.data;
		if (data)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteBoolean(data, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Example: an empty message ends the loop at once, and the method returns a new BoolData whose
	/// data is the constructor's value; a field 1 carrying true sets data to true.
	/// </summary>
	private static BoolData Read(BoolData a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					BoolData o = (a = new BoolData());
					ProtoReader.NoteObject(o, b);
				}
				b.AppendExtensionData(a);
				break;
			case 1:
				if (a == null)
				{
					BoolData o2 = (a = new BoolData());
					ProtoReader.NoteObject(o2, b);
				}
				a.data = b.ReadBoolean();
				break;
			}
		}
		// This fallback covers the empty-message case so the return value is never null.
		if (a == null)
		{
			BoolData o3 = (a = new BoolData());
			ProtoReader.NoteObject(o3, b);
		}
		return a;
	}
}
