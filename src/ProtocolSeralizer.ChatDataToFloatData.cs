/*
 * Converts a set of netData message types to and from protocol-buffer wire format using
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read overload
 * per type. Each Write rejects subclasses, emits each field with its number and wire type, and
 * mostly skips default values. Child messages are nested between StartSubItem and EndSubItem, and
 * every Write finishes by re-emitting any stored extension data. Each Read loops over field
 * headers until the reader reports the end, dispatches on the field number and creates its object
 * lazily. Unrecognised fields are stored as extension data, and nested or repeated messages are
 * read by calling back into the overload for the child type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtocolSeralizer : TypeModel
{
	/// <summary>
	/// Fills instance, or a new ChatData when instance is null, from the current message. The loop
	/// runs while ReadFieldHeader returns a positive field number and stops at 0, which marks the
	/// end of the message or of the enclosing sub-item. The fields are 1 type, 2 uid, 3 name, 4
	/// faceUrl, 5 msgType, 6 msg, 7 atTime, 8 toUid, 9 toName, 10 lv, 11 region and 12 sex. A
	/// scalar field that appears twice keeps its last value.
	/// </summary>
	private static netData.ChatData Read(netData.ChatData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														if (num != 12)
														{
															// Any field number outside 1 to 12 is kept as
															// extension data instead of being discarded, so a
															// later Write of the same object can emit it again.
															if (instance == null)
															{
																// The object is created only when the first field
																// arrives and is registered with the reader through
																// NoteObject before any value is stored. Every
																// branch repeats this check because any field may
																// come first.
																instance = new netData.ChatData();
																ProtoReader.NoteObject(instance, source);
															}
															source.AppendExtensionData(instance);
														}
														else
														{
															if (instance == null)
															{
																instance = new netData.ChatData();
																ProtoReader.NoteObject(instance, source);
															}
															instance.sex = source.ReadInt32();
														}
													}
													else
													{
														if (instance == null)
														{
															instance = new netData.ChatData();
															ProtoReader.NoteObject(instance, source);
														}
														instance.region = source.ReadInt32();
													}
												}
												else
												{
													if (instance == null)
													{
														instance = new netData.ChatData();
														ProtoReader.NoteObject(instance, source);
													}
													instance.lv = source.ReadInt32();
												}
											}
											else
											{
												if (instance == null)
												{
													instance = new netData.ChatData();
													ProtoReader.NoteObject(instance, source);
												}
												// A null result from ReadString leaves the existing
												// toName untouched rather than overwriting it with
												// null; the other string fields follow the same
												// rule.
												string text = source.ReadString();
												if (text != null)
												{
													instance.toName = text;
												}
											}
										}
										else
										{
											if (instance == null)
											{
												instance = new netData.ChatData();
												ProtoReader.NoteObject(instance, source);
											}
											string text = source.ReadString();
											if (text != null)
											{
												instance.toUid = text;
											}
										}
									}
									else
									{
										if (instance == null)
										{
											instance = new netData.ChatData();
											ProtoReader.NoteObject(instance, source);
										}
										// atTime is the only 64-bit field in this message; all the
										// other numeric fields are read as 32-bit varints.
										instance.atTime = source.ReadInt64();
									}
								}
								else
								{
									if (instance == null)
									{
										instance = new netData.ChatData();
										ProtoReader.NoteObject(instance, source);
									}
									// AppendBytes is given the current msg array, so when field 6
									// appears more than once the new bytes are concatenated onto
									// it. For example, 3 bytes followed by 2 bytes leave a 5-byte
									// msg.
									byte[] array = ProtoReader.AppendBytes(instance.msg, source);
									if (array != null)
									{
										instance.msg = array;
									}
								}
							}
							else
							{
								if (instance == null)
								{
									instance = new netData.ChatData();
									ProtoReader.NoteObject(instance, source);
								}
								instance.msgType = source.ReadInt32();
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new netData.ChatData();
								ProtoReader.NoteObject(instance, source);
							}
							string text = source.ReadString();
							if (text != null)
							{
								instance.faceUrl = text;
							}
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new netData.ChatData();
							ProtoReader.NoteObject(instance, source);
						}
						string text = source.ReadString();
						if (text != null)
						{
							instance.name = text;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.ChatData();
						ProtoReader.NoteObject(instance, source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						instance.uid = text;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.ChatData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.type = source.ReadInt32();
			}
		}
		// For an empty message with no fields, no branch ran, so a default ChatData is created
		// here. As a result, the method never returns null.
		if (instance == null)
		{
			instance = new netData.ChatData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a ChatRoomData as fields 1 sign, 2 name, 3 maxNum, 4 nowNum, 5 ip and 6 port, the
	/// same numbers its Read dispatches on.
	/// </summary>
	private static void Write(netData.ChatRoomData instance, ProtoWriter dest)
	{
		// This is an exact type check: a subclass instance is rejected through
		// ThrowUnexpectedSubtype rather than being written as the base type.
		if (instance.GetType() != typeof(netData.ChatRoomData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.ChatRoomData), instance.GetType());
		}
		string text = instance.sign;
		if (text != null)
		{
			// Both null and empty strings are omitted, so a reader sees no field 1 at all and
			// keeps whatever default its object has.
			if (text.Length != 0)
			{
				// The header for field 1 with the length-delimited String wire type encodes as the
				// single byte 0x0A, which is (1 << 3) | 2.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
		}
		text = instance.name;
		if (text != null)
		{
			if (text.Length != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
		}
		int num = instance.maxNum;
		// Zero is omitted as the default. A negative maxNum is still written, taking ten bytes as
		// a varint because a negative 32-bit value is sign-extended on the wire.
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.nowNum;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		text = instance.ip;
		if (text != null)
		{
			if (text.Length != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
		}
		num = instance.port;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		// Extension data captured by an earlier Read, meaning fields with unknown numbers, is
		// written after the known fields.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads fields 1 to 6 back into sign, name, maxNum, nowNum, ip and port, with the same lazy
	/// creation and extension-data handling as the ChatData reader. The ChatRoomsData reader calls
	/// it with null once for each room entry.
	/// </summary>
	private static netData.ChatRoomData Read(netData.ChatRoomData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (instance == null)
									{
										instance = new netData.ChatRoomData();
										ProtoReader.NoteObject(instance, source);
									}
									source.AppendExtensionData(instance);
								}
								else
								{
									if (instance == null)
									{
										instance = new netData.ChatRoomData();
										ProtoReader.NoteObject(instance, source);
									}
									// port and the other int fields are read as plain varints; a
									// negative value written as ten bytes decodes back to the same
									// int.
									instance.port = source.ReadInt32();
								}
							}
							else
							{
								if (instance == null)
								{
									instance = new netData.ChatRoomData();
									ProtoReader.NoteObject(instance, source);
								}
								string text = source.ReadString();
								if (text != null)
								{
									instance.ip = text;
								}
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new netData.ChatRoomData();
								ProtoReader.NoteObject(instance, source);
							}
							instance.nowNum = source.ReadInt32();
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new netData.ChatRoomData();
							ProtoReader.NoteObject(instance, source);
						}
						instance.maxNum = source.ReadInt32();
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.ChatRoomData();
						ProtoReader.NoteObject(instance, source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						instance.name = text;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.ChatRoomData();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.sign = text;
				}
			}
		}
		if (instance == null)
		{
			instance = new netData.ChatRoomData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes each room as its own field-1 entry rather than as one combined block. Each entry is a
	/// header followed by a length-prefixed sub-message produced by the ChatRoomData Write
	/// overload. A list of three rooms therefore emits three field-1 headers in list order, and an
	/// empty list emits none.
	/// </summary>
	private static void Write(netData.ChatRoomsData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.ChatRoomsData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.ChatRoomsData), instance.GetType());
		}
		List<netData.ChatRoomData> list = instance.roomList;
		if (list != null)
		{
			foreach (netData.ChatRoomData current in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem reserves the length prefix and EndSubItem fills it in once the
				// nested Write is done, so the two calls must stay paired around it.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				ProtocolSeralizer.Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads repeated field-1 room entries and treats every other field number as extension data.
	/// </summary>
	private static netData.ChatRoomsData Read(netData.ChatRoomsData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new netData.ChatRoomsData();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.ChatRoomsData();
					ProtoReader.NoteObject(instance, source);
				}
				List<netData.ChatRoomData> list = instance.roomList;
				if (list == null)
				{
					list = new List<netData.ChatRoomData>();
				}
				// The field number is saved so the do/while loop can keep consuming consecutive
				// field-1 entries through TryReadFieldHeader. The loop stops at the first header
				// with a different number, which the outer loop then handles.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<netData.ChatRoomData> target = list;
					// Each element is read into a fresh ChatRoomData, since null is passed, inside
					// its own sub-item. This makes ReadFieldHeader in the nested Read return 0 at
					// the end of the element rather than running on into the next one.
					SubItemToken token = ProtoReader.StartSubItem(source);
					netData.ChatRoomData item = ProtocolSeralizer.Read((netData.ChatRoomData)null, source);
					ProtoReader.EndSubItem(token, source);
					target.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
		}
		if (instance == null)
		{
			instance = new netData.ChatRoomsData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes name as field 1 and playerId as field 2, leaving out a playerId of zero.
	/// </summary>
	private static void Write(netData.CreateParamsData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.CreateParamsData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.CreateParamsData), instance.GetType());
		}
		string text = instance.name;
		// Unlike the ChatRoomData writer, only null is skipped here. An empty name is still
		// written as field 1 with a zero length, which takes two bytes: the header and a zero
		// length byte.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		int num = instance.playerId;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads name from field 1 and playerId from field 2; any other field becomes extension data,
	/// and an empty message yields a default object.
	/// </summary>
	private static netData.CreateParamsData Read(netData.CreateParamsData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new netData.CreateParamsData();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.CreateParamsData();
						ProtoReader.NoteObject(instance, source);
					}
					instance.playerId = source.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.CreateParamsData();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.name = text;
				}
			}
		}
		if (instance == null)
		{
			instance = new netData.CreateParamsData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes key and value as varint fields 1 and 2, each only when non-zero. For example, the
	/// pair (0, 5) produces just the field-2 bytes 0x10 0x05.
	/// </summary>
	private static void Write(netData.DoubleIntData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.DoubleIntData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.DoubleIntData), instance.GetType());
		}
		int num = instance.key;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.value;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads key from field 1 and value from field 2. A field that is absent keeps the value the
	/// passed-in instance already had, or the default for a new object.
	/// </summary>
	private static netData.DoubleIntData Read(netData.DoubleIntData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new netData.DoubleIntData();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.DoubleIntData();
						ProtoReader.NoteObject(instance, source);
					}
					instance.value = source.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.DoubleIntData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.key = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new netData.DoubleIntData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Uses the same layout as DoubleIntData but with 64-bit varints, so key and value can exceed
	/// the int range. The comparison with 0L keeps zeros out of the output.
	/// </summary>
	private static void Write(netData.DoubleLongData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.DoubleLongData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.DoubleLongData), instance.GetType());
		}
		long num = instance.key;
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		num = instance.value;
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the two 64-bit varints back into key and value, in the same way as the DoubleIntData
	/// reader.
	/// </summary>
	private static netData.DoubleLongData Read(netData.DoubleLongData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new netData.DoubleLongData();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.DoubleLongData();
						ProtoReader.NoteObject(instance, source);
					}
					instance.value = source.ReadInt64();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.DoubleLongData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.key = source.ReadInt64();
			}
		}
		if (instance == null)
		{
			instance = new netData.DoubleLongData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes key and value as string fields 1 and 2, omitting each one when it is null or empty.
	/// </summary>
	private static void Write(netData.DoubleStringData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.DoubleStringData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.DoubleStringData), instance.GetType());
		}
		string text = instance.key;
		if (text != null)
		{
			if (text.Length != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
		}
		text = instance.value;
		if (text != null)
		{
			if (text.Length != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads key and value as strings; a null result from ReadString leaves the current value in
	/// place.
	/// </summary>
	private static netData.DoubleStringData Read(netData.DoubleStringData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new netData.DoubleStringData();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.DoubleStringData();
						ProtoReader.NoteObject(instance, source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						instance.value = text;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.DoubleStringData();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.key = text;
				}
			}
		}
		if (instance == null)
		{
			instance = new netData.DoubleStringData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes id whenever it is non-null, even when empty, and writes killNum only when it is
	/// non-zero.
	/// </summary>
	private static void Write(netData.EnemyData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.EnemyData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.EnemyData), instance.GetType());
		}
		string text = instance.id;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		int num = instance.killNum;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads id from field 1 and killNum from field 2, and keeps any other field as extension data.
	/// </summary>
	private static netData.EnemyData Read(netData.EnemyData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new netData.EnemyData();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.EnemyData();
						ProtoReader.NoteObject(instance, source);
					}
					instance.killNum = source.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.EnemyData();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
			}
		}
		if (instance == null)
		{
			instance = new netData.EnemyData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The fields are 1 newChar as a nested message, 2 uidList as repeated strings and 3
	/// transferData as repeated nested messages. Each one is skipped when null, and an empty list
	/// emits nothing.
	/// </summary>
	private static void Write(netData.EnterRoomData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.EnterRoomData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.EnterRoomData), instance.GetType());
		}
		netData.BattleInviteChar newChar = instance.newChar;
		if (newChar != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(newChar, dest);
			ProtocolSeralizer.Write(newChar, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		List<string> list = instance.uidList;
		if (list != null)
		{
			foreach (string current in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// Each uid becomes its own field-2 entry, so two uids give two headers, each
				// followed by a length-prefixed string.
				ProtoWriter.WriteString(current, dest);
			}
		}
		List<netData.ServerUsersData> list2 = instance.transferData;
		if (list2 != null)
		{
			foreach (netData.ServerUsersData current2 in list2)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// Each transferData element is framed as a separate length-prefixed sub-message
				// and written by the Write overload for its type.
				SubItemToken token = ProtoWriter.StartSubItem(current2, dest);
				ProtocolSeralizer.Write(current2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Dispatches field 1 to a nested newChar read, gathers runs of field-2 strings and field-3
	/// sub-messages, and keeps other numbers as extension data.
	/// </summary>
	private static netData.EnterRoomData Read(netData.EnterRoomData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (instance == null)
						{
							instance = new netData.EnterRoomData();
							ProtoReader.NoteObject(instance, source);
						}
						source.AppendExtensionData(instance);
					}
					else
					{
						if (instance == null)
						{
							instance = new netData.EnterRoomData();
							ProtoReader.NoteObject(instance, source);
						}
						List<netData.ServerUsersData> list = instance.transferData;
						if (list == null)
						{
							list = new List<netData.ServerUsersData>();
						}
						// As with the room list, the loop keeps reading field-3 entries until a
						// header with another number appears. Each entry gets a fresh object from
						// the nested Read.
						int fieldNumber = source.FieldNumber;
						do
						{
							List<netData.ServerUsersData> target = list;
							SubItemToken token = ProtoReader.StartSubItem(source);
							netData.ServerUsersData item = ProtocolSeralizer.Read((netData.ServerUsersData)null, source);
							ProtoReader.EndSubItem(token, source);
							target.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.EnterRoomData();
						ProtoReader.NoteObject(instance, source);
					}
					List<string> list2 = instance.uidList;
					if (list2 == null)
					{
						list2 = new List<string>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						// Consecutive field-2 strings are collected here. Unlike the single-string
						// fields, the result of ReadString is added exactly as returned, with no
						// null check.
						list2.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.EnterRoomData();
					ProtoReader.NoteObject(instance, source);
				}
				// The existing newChar is passed to the nested Read, so when field 1 occurs again,
				// its fields are merged into the object already read instead of into a fresh one.
				netData.BattleInviteChar battleInviteChar = instance.newChar;
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				netData.BattleInviteChar battleInviteChar2 = ProtocolSeralizer.Read(battleInviteChar, source);
				ProtoReader.EndSubItem(token2, source);
				netData.BattleInviteChar battleInviteChar3 = battleInviteChar2;
				if (battleInviteChar3 != null)
				{
					instance.newChar = battleInviteChar3;
				}
			}
		}
		if (instance == null)
		{
			instance = new netData.EnterRoomData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// pos and tempId are written unconditionally, zero included. Every EquipData therefore takes
	/// at least four bytes: two one-byte headers and two varints.
	/// </summary>
	private static void Write(netData.EquipData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.EquipData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.EquipData), instance.GetType());
		}
		int num = instance.pos;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		num = instance.tempId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads pos from field 1 and tempId from field 2. Because the writer always emits both, a
	/// message from it sets both fields even when they are zero.
	/// </summary>
	private static netData.EquipData Read(netData.EquipData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new netData.EquipData();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new netData.EquipData();
						ProtoReader.NoteObject(instance, source);
					}
					instance.tempId = source.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.EquipData();
					ProtoReader.NoteObject(instance, source);
				}
				instance.pos = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new netData.EquipData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes data as Fixed32, meaning four little-endian bytes after the header byte 0x0D, which
	/// is (1 &lt;&lt; 3) | 5. The != 0f test also drops negative zero, because -0f equals 0f. NaN
	/// compares unequal to zero, so it is written.
	/// </summary>
	private static void Write(netData.FloatData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(netData.FloatData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(netData.FloatData), instance.GetType());
		}
		float num = instance.data;
		if (num != 0f)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// ReadSingle expects the four-byte Fixed32 value that the writer emits. If field 1 is missing,
	/// data keeps its current or default value.
	/// </summary>
	private static netData.FloatData Read(netData.FloatData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new netData.FloatData();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					instance = new netData.FloatData();
					ProtoReader.NoteObject(instance, source);
				}
				float data = source.ReadSingle();
				instance.data = data;
			}
		}
		if (instance == null)
		{
			instance = new netData.FloatData();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
