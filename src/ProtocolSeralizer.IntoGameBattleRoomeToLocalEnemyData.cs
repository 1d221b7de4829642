/*
 * Hand-written protobuf-net serialisation routines for several netData message types, kept as
 * overloads inside a TypeModel subclass so that each nested type is dispatched by its static type.
 * Every Write checks the exact runtime type and emits known fields in ascending field-number
 * order, usually skipping nulls and default values. It then appends any extension data. Every Read
 * loops over field headers, creates its instance lazily through NoteObject, routes each field
 * number to a member, and stores unknown numbers as extension data so they survive a later Write.
 * Nested messages and repeated fields are framed by StartSubItem/EndSubItem pairs and
 * TryReadFieldHeader loops that call the overload for the element type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using netData;

public sealed partial class ProtocolSeralizer : TypeModel
{
    /// <summary>
    /// Decodes IntoGameBattleRoome: field 1 sets cuid, field 2 sets roomId, field 3 collects
    /// BattleInviteChar elements, and any other number becomes extension data. The caller may pass
    /// an existing instance to merge into, or null to get a new one.
    /// </summary>
    private static netData.IntoGameBattleRoome Read(netData.IntoGameBattleRoome data, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader yields the next field number, or 0 once the current message or sub-item
		// span is exhausted, which ends the loop. Fields may arrive in any order, and a scalar
		// field seen twice keeps the later value.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			string text;
			// The nested inequality tests act as a switch on the field number. Each branch handles
			// exactly one number, and the innermost else catches everything unknown.
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						// Every branch creates the instance only if the caller passed null.
						// NoteObject registers the new object with the reader before any member is
						// filled, as protobuf-net expects for reference tracking.
						if (data == null)
						{
							netData.IntoGameBattleRoome result = new netData.IntoGameBattleRoome();
							ProtoBuf.ProtoReader.NoteObject(result, reader);
							data = result;
						}
						// Unrecognised fields are kept on the object instead of being skipped, so
						// Write's AppendExtensionData can emit them again unchanged.
						reader.AppendExtensionData(data);
					}
					else
					{
						if (data == null)
						{
							netData.IntoGameBattleRoome result2 = new netData.IntoGameBattleRoome();
							ProtoBuf.ProtoReader.NoteObject(result2, reader);
							data = result2;
						}
						// Elements are added to the existing charList when one is present, so
						// several runs of field 3 separated by other fields accumulate rather than
						// replace one another.
						List<netData.BattleInviteChar> charList = data.charList ?? new List<netData.BattleInviteChar>();
						// The current field number is captured so the loop below keeps consuming
						// consecutive headers with this same number.
						int fieldNumber2 = reader.FieldNumber;
						// The first pass uses the header the outer loop already read.
						// TryReadFieldHeader advances only when the next header is again field 3
						// and otherwise leaves that header for the outer loop. Example: headers 3,
						// 3, 2 add two elements, and then roomId is handled by the outer loop.
						do
						{
							List<netData.BattleInviteChar> target = charList;
							// StartSubItem reads the length prefix and limits reading to that
							// span. Passing default (null) makes the nested Read build a new
							// element, and EndSubItem checks the span was consumed exactly. These
							// three calls must stay together and in this order.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							netData.BattleInviteChar item = Read(default(netData.BattleInviteChar), reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber2));
					}
				}
				else
				{
					if (data == null)
					{
						netData.IntoGameBattleRoome result3 = new netData.IntoGameBattleRoome();
						ProtoBuf.ProtoReader.NoteObject(result3, reader);
						data = result3;
					}
					text = reader.ReadString();
					// A null string leaves the previous roomId untouched rather than clearing it.
					if (text != null)
					{
						data.roomId = text;
					}
				}
			}
			else
			{
				if (data == null)
				{
					netData.IntoGameBattleRoome result4 = new netData.IntoGameBattleRoome();
					ProtoBuf.ProtoReader.NoteObject(result4, reader);
					data = result4;
				}
				text = reader.ReadString();
				if (text != null)
				{
					data.cuid = text;
				}
			}
		}
		// A zero-length message never enters the loop body, yet the caller still receives a new,
		// registered instance with default members rather than null.
		if (data == null)
		{
			netData.IntoGameBattleRoome result5 = new netData.IntoGameBattleRoome();
			ProtoBuf.ProtoReader.NoteObject(result5, reader);
			data = result5;
		}
		return data;
	}

	/// <summary>
	/// Serialises InviteData as field 1 name, field 2 roomId, field 3 repeated uidList and field 4
	/// repeated transferData. The InviteData Read overload accepts these fields in any order.
	/// </summary>
	private static void Write(netData.InviteData data, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted, because this writer knows only the declared members. A
		// derived instance is rejected rather than having its extra state silently lost.
		if (data.GetType() != typeof(netData.InviteData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.InviteData), data.GetType());
		}
		string text = data.name;
		// A null string is omitted entirely, so Read keeps the target's existing value, whereas an
		// empty string is still sent as a zero-length field.
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = data.roomId;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		List<string> uidList = data.uidList;
		if (uidList != null)
		{
			IList<string> uids = uidList;
			// Each uid gets its own header, which is the unpacked form that Read's field-3
			// do/while loop consumes one header at a time.
			foreach (string current in uids)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(current, writer);
			}
		}
		List<ServerUsersData> transferData = data.transferData;
		if (transferData != null)
		{
			IEnumerable<ServerUsersData> transfers = transferData;
			foreach (ServerUsersData current2 in transfers)
			{
				// Nested messages use the length-delimited wire type. StartSubItem reserves room
				// for the length, and EndSubItem fills it in once the nested Write has finished,
				// so each pair must enclose exactly one nested Write.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				Write(current2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(value, writer);
			}
		}
		// Extension data gathered by an earlier Read is emitted last, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}

	/// <summary>
	/// Mirrors the InviteData Write: fields 1 and 2 set name and roomId, field 3 collects strings,
	/// field 4 collects nested ServerUsersData, and other numbers go to extension data.
	/// </summary>
	private static netData.InviteData Read(netData.InviteData data, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (data == null)
							{
								netData.InviteData result = new netData.InviteData();
								ProtoBuf.ProtoReader.NoteObject(result, reader);
								data = result;
							}
							reader.AppendExtensionData(data);
						}
						else
						{
							if (data == null)
							{
								netData.InviteData result2 = new netData.InviteData();
								ProtoBuf.ProtoReader.NoteObject(result2, reader);
								data = result2;
							}
							// Each element is decoded by the ServerUsersData overload inside its
							// own length-delimited span, exactly as in the field-3 branch of
							// IntoGameBattleRoome.
							List<netData.ServerUsersData> transferData = data.transferData ?? new List<netData.ServerUsersData>();
							int fieldNumber2 = reader.FieldNumber;
							do
							{
								List<netData.ServerUsersData> target = transferData;
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
								netData.ServerUsersData item = Read(default(netData.ServerUsersData), reader);
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
								target.Add(item);
							}
							while (reader.TryReadFieldHeader(fieldNumber2));
						}
					}
					else
					{
						if (data == null)
						{
							netData.InviteData result3 = new netData.InviteData();
							ProtoBuf.ProtoReader.NoteObject(result3, reader);
							data = result3;
						}
						List<string> uidList = data.uidList ?? new List<string>();
						int fieldNumber3 = reader.FieldNumber;
						// Field 3 strings are read one per header, matching the unpacked form
						// produced by Write. The loop stops as soon as a header with another
						// number appears.
						do
						{
							uidList.Add(reader.ReadString());
						}
						while (reader.TryReadFieldHeader(fieldNumber3));
					}
				}
				else
				{
					if (data == null)
					{
						netData.InviteData result4 = new netData.InviteData();
						ProtoBuf.ProtoReader.NoteObject(result4, reader);
						data = result4;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						data.roomId = text;
					}
				}
			}
			else
			{
				if (data == null)
				{
					netData.InviteData result5 = new netData.InviteData();
					ProtoBuf.ProtoReader.NoteObject(result5, reader);
					data = result5;
				}
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					data.name = text2;
				}
			}
		}
		if (data == null)
		{
			netData.InviteData result6 = new netData.InviteData();
			ProtoBuf.ProtoReader.NoteObject(result6, reader);
			data = result6;
		}
		return data;
	}

	/// <summary>
	/// Writes only name and roomId as fields 1 and 2, each skipped when null. With both null, the
	/// output holds at most the extension data.
	/// </summary>
	private static void Write(netData.InviteInfo data, ProtoBuf.ProtoWriter writer)
	{
		if (data.GetType() != typeof(netData.InviteInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.InviteInfo), data.GetType());
		}
		string text = data.name;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = data.roomId;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}

	/// <summary>
	/// Decodes InviteInfo with fields 1 and 2 as name and roomId. Every other number is kept as
	/// extension data, so a newer sender's extra fields are not lost on a round trip.
	/// </summary>
	private static netData.InviteInfo Read(netData.InviteInfo data, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (data == null)
					{
						netData.InviteInfo result = new netData.InviteInfo();
						ProtoBuf.ProtoReader.NoteObject(result, reader);
						data = result;
					}
					reader.AppendExtensionData(data);
				}
				else
				{
					if (data == null)
					{
						netData.InviteInfo result2 = new netData.InviteInfo();
						ProtoBuf.ProtoReader.NoteObject(result2, reader);
						data = result2;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						data.roomId = text;
					}
				}
			}
			else
			{
				if (data == null)
				{
					netData.InviteInfo result3 = new netData.InviteInfo();
					ProtoBuf.ProtoReader.NoteObject(result3, reader);
					data = result3;
				}
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					data.name = text2;
				}
			}
		}
		if (data == null)
		{
			netData.InviteInfo result4 = new netData.InviteInfo();
			ProtoBuf.ProtoReader.NoteObject(result4, reader);
			data = result4;
		}
		return data;
	}

	/// <summary>
	/// The first three flags are written only when true, so false travels as absence. adShowFunc is
	/// the reverse and is written only when false. Example: all four false yields a single field 4
	/// carrying false; all four true yields fields 1 to 3 and no field 4.
	/// </summary>
	private static void Write(netData.IosFuncData data, ProtoBuf.ProtoWriter writer)
	{
		if (data.GetType() != typeof(netData.IosFuncData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.IosFuncData), data.GetType());
		}
		bool giftFunc = data.giftFunc;
		if (giftFunc)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(giftFunc, writer);
		}
		bool rankFunc = data.rankFunc;
		if (rankFunc)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(rankFunc, writer);
		}
		bool signFunc = data.signFunc;
		if (signFunc)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(signFunc, writer);
		}
		bool adShowFunc = data.adShowFunc;
		// When adShowFunc is true, nothing is sent for field 4, and Read then leaves whatever
		// value a new IosFuncData starts with.
		if (!adShowFunc)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(adShowFunc, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}

	/// <summary>
	/// Each flag is assigned directly from its varint. A flag whose field is absent keeps the value
	/// the instance already had, or the initial value of a new instance.
	/// </summary>
	private static netData.IosFuncData Read(netData.IosFuncData data, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (data == null)
							{
								netData.IosFuncData result = new netData.IosFuncData();
								ProtoBuf.ProtoReader.NoteObject(result, reader);
								data = result;
							}
							reader.AppendExtensionData(data);
						}
						else
						{
							if (data == null)
							{
								netData.IosFuncData result2 = new netData.IosFuncData();
								ProtoBuf.ProtoReader.NoteObject(result2, reader);
								data = result2;
							}
							bool adShowFunc = reader.ReadBoolean();
							data.adShowFunc = adShowFunc;
						}
					}
					else
					{
						if (data == null)
						{
							netData.IosFuncData result3 = new netData.IosFuncData();
							ProtoBuf.ProtoReader.NoteObject(result3, reader);
							data = result3;
						}
						bool signFunc = reader.ReadBoolean();
						data.signFunc = signFunc;
					}
				}
				else
				{
					if (data == null)
					{
						netData.IosFuncData result4 = new netData.IosFuncData();
						ProtoBuf.ProtoReader.NoteObject(result4, reader);
						data = result4;
					}
					bool rankFunc = reader.ReadBoolean();
					data.rankFunc = rankFunc;
				}
			}
			else
			{
				if (data == null)
				{
					netData.IosFuncData result5 = new netData.IosFuncData();
					ProtoBuf.ProtoReader.NoteObject(result5, reader);
					data = result5;
				}
				bool giftFunc = reader.ReadBoolean();
				data.giftFunc = giftFunc;
			}
		}
		if (data == null)
		{
			netData.IosFuncData result6 = new netData.IosFuncData();
			ProtoBuf.ProtoReader.NoteObject(result6, reader);
			data = result6;
		}
		return data;
	}

	/// <summary>
	/// Fields 1 to 3 are written unconditionally, even when zero, while isEquip, createTime and
	/// useTime are skipped at false or zero. Example: id 0, tempId 5, itemNum 0 and everything else
	/// default writes exactly three headers.
	/// </summary>
	private static void Write(netData.ItemData data, ProtoBuf.ProtoWriter writer)
	{
		if (data.GetType() != typeof(netData.ItemData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.ItemData), data.GetType());
		}
		long id = data.id;
		// These are plain varints, not zigzag encoded, so a negative id or int value takes ten
		// bytes on the wire.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(id, writer);
		int tempId = data.tempId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(tempId, writer);
		int itemNum = data.itemNum;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(itemNum, writer);
		bool isEquip = data.isEquip;
		if (isEquip)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isEquip, writer);
		}
		int createTime = data.createTime;
		if (createTime != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(createTime, writer);
		}
		int useTime = data.useTime;
		if (useTime != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useTime, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}

	/// <summary>
	/// Decodes ItemData: field 1 is the long id, fields 2, 3, 5 and 6 are the ints tempId, itemNum,
	/// createTime and useTime, and field 4 is isEquip. Fields the sender skipped keep their
	/// defaults.
	/// </summary>
	private static netData.ItemData Read(netData.ItemData data, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (data == null)
									{
										netData.ItemData result = new netData.ItemData();
										ProtoBuf.ProtoReader.NoteObject(result, reader);
										data = result;
									}
									reader.AppendExtensionData(data);
								}
								else
								{
									if (data == null)
									{
										netData.ItemData result2 = new netData.ItemData();
										ProtoBuf.ProtoReader.NoteObject(result2, reader);
										data = result2;
									}
									int useTime = reader.ReadInt32();
									data.useTime = useTime;
								}
							}
							else
							{
								if (data == null)
								{
									netData.ItemData result3 = new netData.ItemData();
									ProtoBuf.ProtoReader.NoteObject(result3, reader);
									data = result3;
								}
								int createTime = reader.ReadInt32();
								data.createTime = createTime;
							}
						}
						else
						{
							if (data == null)
							{
								netData.ItemData result4 = new netData.ItemData();
								ProtoBuf.ProtoReader.NoteObject(result4, reader);
								data = result4;
							}
							bool isEquip = reader.ReadBoolean();
							data.isEquip = isEquip;
						}
					}
					else
					{
						if (data == null)
						{
							netData.ItemData result5 = new netData.ItemData();
							ProtoBuf.ProtoReader.NoteObject(result5, reader);
							data = result5;
						}
						int itemNum = reader.ReadInt32();
						data.itemNum = itemNum;
					}
				}
				else
				{
					if (data == null)
					{
						netData.ItemData result6 = new netData.ItemData();
						ProtoBuf.ProtoReader.NoteObject(result6, reader);
						data = result6;
					}
					int tempId = reader.ReadInt32();
					data.tempId = tempId;
				}
			}
			else
			{
				if (data == null)
				{
					netData.ItemData result7 = new netData.ItemData();
					ProtoBuf.ProtoReader.NoteObject(result7, reader);
					data = result7;
				}
				long id = reader.ReadInt64();
				data.id = id;
			}
		}
		if (data == null)
		{
			netData.ItemData result8 = new netData.ItemData();
			ProtoBuf.ProtoReader.NoteObject(result8, reader);
			data = result8;
		}
		return data;
	}

	/// <summary>
	/// addList and updateList both hold ItemData but travel under different field numbers, 1 and 2.
	/// That numbering is the only thing that lets Read route each element back to the right list.
	/// </summary>
	private static void Write(netData.ItemsData data, ProtoBuf.ProtoWriter writer)
	{
		if (data.GetType() != typeof(netData.ItemsData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.ItemsData), data.GetType());
		}
		List<ItemData> addList = data.addList;
		if (addList != null)
		{
			IEnumerable<ItemData> added = addList;
			foreach (ItemData current in added)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(value, writer);
			}
		}
		List<ItemData> updateList = data.updateList;
		if (updateList != null)
		{
			IEnumerable<ItemData> updated = updateList;
			foreach (ItemData current2 in updated)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken value2 = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				Write(current2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(value2, writer);
			}
		}
		List<long> delList = data.delList;
		if (delList != null)
		{
			IEnumerable<long> deleted = delList;
			foreach (long current3 in deleted)
			{
				// delList is written unpacked, with one Variant header per id. Read accepts both
				// this form and the packed form.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt64(current3, writer);
			}
		}
		int isHorn = data.isHorn;
		// A zero isHorn is not sent, so the receiver sees the field's default.
		if (isHorn != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(isHorn, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}

	/// <summary>
	/// Decodes ItemsData. Two lists of nested ItemData and a list of long ids are accumulated
	/// across repeated headers, and isHorn is read as a plain int.
	/// </summary>
	private static netData.ItemsData Read(netData.ItemsData data, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (data == null)
							{
								netData.ItemsData result = new netData.ItemsData();
								ProtoBuf.ProtoReader.NoteObject(result, reader);
								data = result;
							}
							reader.AppendExtensionData(data);
						}
						else
						{
							if (data == null)
							{
								netData.ItemsData result2 = new netData.ItemsData();
								ProtoBuf.ProtoReader.NoteObject(result2, reader);
								data = result2;
							}
							int isHorn = reader.ReadInt32();
							data.isHorn = isHorn;
						}
					}
					else
					{
						if (data == null)
						{
							netData.ItemsData result3 = new netData.ItemsData();
							ProtoBuf.ProtoReader.NoteObject(result3, reader);
							data = result3;
						}
						List<long> delList = data.delList ?? new List<long>();
						// A length-delimited header on field 3 marks a packed block. HasSubValue
						// keeps yielding varints until the block's length is used up, and
						// EndSubItem then closes the span. Example: one header whose block holds
						// three varints adds three ids.
						if (reader.WireType == ProtoBuf.WireType.String)
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							{
								delList.Add(reader.ReadInt64());
							}
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						else
						{
							int fieldNumber2 = reader.FieldNumber;
							do
							{
								delList.Add(reader.ReadInt64());
							}
							while (reader.TryReadFieldHeader(fieldNumber2));
						}
					}
				}
				else
				{
					if (data == null)
					{
						netData.ItemsData result4 = new netData.ItemsData();
						ProtoBuf.ProtoReader.NoteObject(result4, reader);
						data = result4;
					}
					// updateList and addList are filled by the same nested ItemData reader, and
					// only the field number decides which list receives the element.
					List<ItemData> updateList = data.updateList ?? new List<ItemData>();
					int fieldNumber3 = reader.FieldNumber;
					do
					{
						List<ItemData> target = updateList;
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
						ItemData item = Read(default(ItemData), reader);
						ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber3));
				}
			}
			else
			{
				if (data == null)
				{
					netData.ItemsData result5 = new netData.ItemsData();
					ProtoBuf.ProtoReader.NoteObject(result5, reader);
					data = result5;
				}
				List<ItemData> addList = data.addList ?? new List<ItemData>();
				int fieldNumber4 = reader.FieldNumber;
				do
				{
					List<ItemData> target2 = addList;
					ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
					ItemData item2 = Read(default(ItemData), reader);
					ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					target2.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber4));
			}
		}
		if (data == null)
		{
			netData.ItemsData result6 = new netData.ItemsData();
			ProtoBuf.ProtoReader.NoteObject(result6, reader);
			data = result6;
		}
		return data;
	}

	/// <summary>
	/// In this message roomId is a long at field 1 and is always written, even when zero. uidList
	/// and nested ServerUsersData follow as fields 2 and 3, each element under its own header.
	/// </summary>
	private static void Write(netData.JoinTeamSuccInfo data, ProtoBuf.ProtoWriter writer)
	{
		if (data.GetType() != typeof(netData.JoinTeamSuccInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.JoinTeamSuccInfo), data.GetType());
		}
		long roomId = data.roomId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(roomId, writer);
		List<string> uidList = data.uidList;
		if (uidList != null)
		{
			IList<string> uids = uidList;
			foreach (string current in uids)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(current, writer);
			}
		}
		List<ServerUsersData> transferData = data.transferData;
		if (transferData != null)
		{
			IEnumerable<ServerUsersData> transfers = transferData;
			foreach (ServerUsersData current2 in transfers)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				Write(current2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(value, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}

	/// <summary>
	/// Decodes JoinTeamSuccInfo: field 1 is read as an Int64 roomId, field 2 collects strings
	/// header by header, field 3 collects nested ServerUsersData, and other numbers go to extension
	/// data.
	/// </summary>
	private static netData.JoinTeamSuccInfo Read(netData.JoinTeamSuccInfo data, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (data == null)
						{
							netData.JoinTeamSuccInfo result = new netData.JoinTeamSuccInfo();
							ProtoBuf.ProtoReader.NoteObject(result, reader);
							data = result;
						}
						reader.AppendExtensionData(data);
					}
					else
					{
						if (data == null)
						{
							netData.JoinTeamSuccInfo result2 = new netData.JoinTeamSuccInfo();
							ProtoBuf.ProtoReader.NoteObject(result2, reader);
							data = result2;
						}
						List<netData.ServerUsersData> transferData = data.transferData ?? new List<netData.ServerUsersData>();
						int fieldNumber2 = reader.FieldNumber;
						do
						{
							List<netData.ServerUsersData> target = transferData;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							netData.ServerUsersData item = Read(default(netData.ServerUsersData), reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber2));
					}
				}
				else
				{
					if (data == null)
					{
						netData.JoinTeamSuccInfo result3 = new netData.JoinTeamSuccInfo();
						ProtoBuf.ProtoReader.NoteObject(result3, reader);
						data = result3;
					}
					List<string> uidList = data.uidList ?? new List<string>();
					int fieldNumber3 = reader.FieldNumber;
					do
					{
						uidList.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(fieldNumber3));
				}
			}
			else
			{
				if (data == null)
				{
					netData.JoinTeamSuccInfo result4 = new netData.JoinTeamSuccInfo();
					ProtoBuf.ProtoReader.NoteObject(result4, reader);
					data = result4;
				}
				long roomId = reader.ReadInt64();
				data.roomId = roomId;
			}
		}
		if (data == null)
		{
			netData.JoinTeamSuccInfo result5 = new netData.JoinTeamSuccInfo();
			ProtoBuf.ProtoReader.NoteObject(result5, reader);
			data = result5;
		}
		return data;
	}

	/// <summary>
	/// All five counters are omitted when zero. An instance with every counter zero and no
	/// extension data therefore serialises to zero bytes, which Read turns back into a new default
	/// instance.
	/// </summary>
	private static void Write(netData.LocalBattleData data, ProtoBuf.ProtoWriter writer)
	{
		if (data.GetType() != typeof(netData.LocalBattleData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.LocalBattleData), data.GetType());
		}
		int maxLen = data.maxLen;
		if (maxLen != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(maxLen, writer);
		}
		int killNum = data.killNum;
		if (killNum != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(killNum, writer);
		}
		int maxKill = data.maxKill;
		if (maxKill != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(maxKill, writer);
		}
		int maxCombo = data.maxCombo;
		if (maxCombo != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(maxCombo, writer);
		}
		int winNum = data.winNum;
		if (winNum != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(winNum, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}

	/// <summary>
	/// Decodes the five LocalBattleData counters from fields 1 to 5. Each is a plain Int32 varint,
	/// so a counter absent from the stream stays at its current value.
	/// </summary>
	private static netData.LocalBattleData Read(netData.LocalBattleData data, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (data == null)
								{
									netData.LocalBattleData result = new netData.LocalBattleData();
									ProtoBuf.ProtoReader.NoteObject(result, reader);
									data = result;
								}
								reader.AppendExtensionData(data);
							}
							else
							{
								if (data == null)
								{
									netData.LocalBattleData result2 = new netData.LocalBattleData();
									ProtoBuf.ProtoReader.NoteObject(result2, reader);
									data = result2;
								}
								int winNum = reader.ReadInt32();
								data.winNum = winNum;
							}
						}
						else
						{
							if (data == null)
							{
								netData.LocalBattleData result3 = new netData.LocalBattleData();
								ProtoBuf.ProtoReader.NoteObject(result3, reader);
								data = result3;
							}
							int maxCombo = reader.ReadInt32();
							data.maxCombo = maxCombo;
						}
					}
					else
					{
						if (data == null)
						{
							netData.LocalBattleData result4 = new netData.LocalBattleData();
							ProtoBuf.ProtoReader.NoteObject(result4, reader);
							data = result4;
						}
						int maxKill = reader.ReadInt32();
						data.maxKill = maxKill;
					}
				}
				else
				{
					if (data == null)
					{
						netData.LocalBattleData result5 = new netData.LocalBattleData();
						ProtoBuf.ProtoReader.NoteObject(result5, reader);
						data = result5;
					}
					int killNum = reader.ReadInt32();
					data.killNum = killNum;
				}
			}
			else
			{
				if (data == null)
				{
					netData.LocalBattleData result6 = new netData.LocalBattleData();
					ProtoBuf.ProtoReader.NoteObject(result6, reader);
					data = result6;
				}
				int maxLen = reader.ReadInt32();
				data.maxLen = maxLen;
			}
		}
		if (data == null)
		{
			netData.LocalBattleData result7 = new netData.LocalBattleData();
			ProtoBuf.ProtoReader.NoteObject(result7, reader);
			data = result7;
		}
		return data;
	}

	/// <summary>
	/// Writes uid, killNum and isNew as fields 1 to 3, dropping each one at null, zero or false,
	/// then appends extension data.
	/// </summary>
	private static void Write(netData.LocalEnemyData data, ProtoBuf.ProtoWriter writer)
	{
		if (data.GetType() != typeof(netData.LocalEnemyData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.LocalEnemyData), data.GetType());
		}
		string text = data.uid;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		int killNum = data.killNum;
		if (killNum != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(killNum, writer);
		}
		bool isNew = data.isNew;
		if (isNew)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isNew, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(data, writer);
	}
}
