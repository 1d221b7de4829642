/*
 * Serializes and deserializes a set of netData message types in protocol buffer wire format
 * through protobuf-net's ProtoWriter and ProtoReader, with a Write overload and, for most types, a
 * matching Read overload. Each Write emits a field header and value only for fields that pass its
 * default check. Nested messages are written as length-delimited sub-items by recursing into the
 * overload for the nested type. Each Read loops over field headers, dispatches on the field
 * number, creates the target object on first need and merges values into it, so callers may pass
 * null or an existing instance. Field numbers a Read does not know are kept as extension data, and
 * the matching Write emits them again.
 */
using System;
using System.Collections.Generic;


public sealed partial class ProtocolSeralizer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes only the FoodData message body as fields 1 to 4; any length prefix around it is
	/// handled by the caller's StartSubItem and EndSubItem pair, as the FoodsData overload does.
	/// </summary>
	private static void Write(global::netData.FoodData obj, global::ProtoBuf.ProtoWriter writer)
	{
		// Exact type check: a subclass instance throws instead of being written with only the
		// FoodData fields, since this overload knows no others.
		if (obj.GetType() != typeof (global::netData.FoodData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.FoodData), obj.GetType ());
		}
		{
			int id = obj.id;
			// Zero is the protobuf default and is omitted, so 0 and an absent field look the same
			// on the wire; on read the object keeps whatever id it already had.
			if (id != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (id, writer);
			}
		}
		{
			int color = obj.color;
			if (color != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (color, writer);
			}
		}
		{
			int length = obj.length;
			if (length != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (length, writer);
			}
		}
		{
			global::netData.MapPointData point = obj.point;
			if (point != null) {
				// A nested message uses the length-delimited String wire type; StartSubItem and
				// EndSubItem must bracket the body in this order so the writer can fill in the
				// byte length, and the token ties each end to its start.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem (point, writer);
				// Resolves to the MapPointData overload of this class, which writes the point's
				// own fields inside the sub-item.
				global::ProtocolSeralizer.Write (point, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem (token, writer);
			}
		}
		// Re-emits unknown fields that Read stored on this object, so fields this code does not
		// handle survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Reads FoodData fields until ReadFieldHeader returns 0 or less, which marks the end of the
	/// input or of the enclosing sub-item. With a null obj an instance is created on the first
	/// field; a non-null obj is updated in place, and a repeated scalar field simply overwrites the
	/// earlier value.
	/// </summary>
	private static global::netData.FoodData Read(global::netData.FoodData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (fieldNumber != 2) {
					if (fieldNumber != 3) {
						if (fieldNumber != 4) {
							if (obj == null) {
								obj = new global::netData.FoodData ();
								// NoteObject registers the new instance with the reader as soon as
								// it exists, before any of its fields are read; every branch below
								// repeats this same create-and-note step.
								global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
							}
							// Field numbers other than 1 to 4 are stored as extension data instead
							// of being dropped, and the Write overload appends them back.
							reader.AppendExtensionData (obj);
						} else {
							if (obj == null) {
								obj = new global::netData.FoodData ();
								global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
							}
							// The current point is passed in so the nested read merges into it
							// instead of replacing it; if obj.point is null, the nested Read
							// creates a new MapPointData.
							global::netData.MapPointData point = obj.point;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem (reader);
							global::netData.MapPointData mapPointData = global::ProtocolSeralizer.Read (point, reader);
							global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
							global::netData.MapPointData newPoint = mapPointData;
							// Only a non-null result is stored, so this step never clears an
							// existing point.
							if (newPoint != null) {
								obj.point = newPoint;
							}
						}
					} else {
						if (obj == null) {
							obj = new global::netData.FoodData ();
							global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						obj.length = reader.ReadInt32 ();
					}
				} else {
					if (obj == null) {
						obj = new global::netData.FoodData ();
						global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
					}
					obj.color = reader.ReadInt32 ();
				}
			} else {
				if (obj == null) {
					obj = new global::netData.FoodData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				obj.id = reader.ReadInt32 ();
			}
		}
		// A message with no fields still yields a new, registered FoodData instead of null.
		if (obj == null) {
			obj = new global::netData.FoodData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes list as repeated field 1, one header and one length-delimited sub-item per element in
	/// list order; a null or empty list writes nothing, and Read then leaves list untouched.
	/// </summary>
	private static void Write(global::netData.FoodsData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.FoodsData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.FoodsData), obj.GetType ());
		}
		{
			List<global::netData.FoodData> list = obj.list;
			if (list != null) {
				List<global::netData.FoodData>.Enumerator enumerator = list.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					global::netData.FoodData foodData = enumerator.Current;
					// Each element gets its own header, since packed encoding applies only to
					// scalar values, not to messages.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem (foodData, writer);
					global::ProtocolSeralizer.Write (foodData, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem (token, writer);
				}
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	private static global::netData.FoodsData Read(global::netData.FoodsData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// Field 1 collects FoodData elements; any other field number goes to extension data.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (obj == null) {
					obj = new global::netData.FoodsData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				reader.AppendExtensionData (obj);
			} else {
				if (obj == null) {
					obj = new global::netData.FoodsData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				// An existing list is appended to, not replaced: reading a message with 3 elements
				// into an object whose list already holds 2 leaves 5.
				List<global::netData.FoodData> list = obj.list;
				if (list == null) {
					list = (obj.list = new List<global::netData.FoodData> ());
				}
				// The field number is kept so the do/while can consume a run of consecutive field
				// 1 entries without going back to the outer loop; when the next header differs,
				// TryReadFieldHeader returns false and leaves it for the outer ReadFieldHeader.
				int listField = reader.FieldNumber;
				do {
					List<global::netData.FoodData> target = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem (reader);
					// Each element is read from null, so it is always a fresh FoodData and is
					// never merged into an existing element.
					global::netData.FoodData item = global::ProtocolSeralizer.Read ((global::netData.FoodData)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
					target.Add (item);
				} while (reader.TryReadFieldHeader (listField));
			}
		}
		if (obj == null) {
			obj = new global::netData.FoodsData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// GiveData holds int fields 1, 2, 5, 6 and 7, a repeated giveUserData message at 3 and the cid
	/// string at 4; these field numbers and wire types must stay in step with the Read overload
	/// below.
	/// </summary>
	private static void Write(global::netData.GiveData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.GiveData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.GiveData), obj.GetType ());
		}
		{
			int charm = obj.charm;
			if (charm != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (charm, writer);
			}
		}
		{
			int gives = obj.gives;
			if (gives != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (gives, writer);
			}
		}
		{
			// givesList holds the lowercase giveUserData type, which differs from GiveUserData in
			// the GiveUsersData overloads, so each list dispatches to its own Write.
			List<global::netData.giveUserData> list = obj.givesList;
			if (list != null) {
				List<global::netData.giveUserData>.Enumerator enumerator = list.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					global::netData.giveUserData giveUserData = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader (3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem (giveUserData, writer);
					global::ProtocolSeralizer.Write (giveUserData, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem (token, writer);
				}
			}
		}
		{
			string cid = obj.cid;
			// Null and empty strings are both omitted; reading such a message leaves cid at its
			// current value.
			if (cid != null && cid != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (cid, writer);
			}
		}
		{
			int regionRank = obj.regionRank;
			if (regionRank != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (regionRank, writer);
			}
		}
		{
			int globalRank = obj.globalRank;
			if (globalRank != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (globalRank, writer);
			}
		}
		{
			int danRank = obj.danRank;
			if (danRank != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (danRank, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Dispatches fields 1 to 7 in the same nested-if pattern; the list at field 3 is appended to
	/// like the FoodsData list.
	/// </summary>
	private static global::netData.GiveData Read(global::netData.GiveData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (fieldNumber != 2) {
					if (fieldNumber != 3) {
						if (fieldNumber != 4) {
							if (fieldNumber != 5) {
								if (fieldNumber != 6) {
									if (fieldNumber != 7) {
										if (obj == null) {
											obj = new global::netData.GiveData ();
											global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
										}
										reader.AppendExtensionData (obj);
									} else {
										if (obj == null) {
											obj = new global::netData.GiveData ();
											global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
										}
										obj.danRank = reader.ReadInt32 ();
									}
								} else {
									if (obj == null) {
										obj = new global::netData.GiveData ();
										global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
									}
									obj.globalRank = reader.ReadInt32 ();
								}
							} else {
								if (obj == null) {
									obj = new global::netData.GiveData ();
									global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
								}
								obj.regionRank = reader.ReadInt32 ();
							}
						} else {
							if (obj == null) {
								obj = new global::netData.GiveData ();
								global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
							}
							// The ReadString result is checked before it is assigned, so a null
							// never overwrites an existing cid.
							string cid = reader.ReadString ();
							if (cid != null) {
								obj.cid = cid;
							}
						}
					} else {
						if (obj == null) {
							obj = new global::netData.GiveData ();
							global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						List<global::netData.giveUserData> list = obj.givesList;
						if (list == null) {
							list = (obj.givesList = new List<global::netData.giveUserData> ());
						}
						int listField = reader.FieldNumber;
						do {
							List<global::netData.giveUserData> target = list;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem (reader);
							global::netData.giveUserData item = global::ProtocolSeralizer.Read ((global::netData.giveUserData)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
							target.Add (item);
						} while (reader.TryReadFieldHeader (listField));
					}
				} else {
					if (obj == null) {
						obj = new global::netData.GiveData ();
						global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
					}
					obj.gives = reader.ReadInt32 ();
				}
			} else {
				if (obj == null) {
					obj = new global::netData.GiveData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				obj.charm = reader.ReadInt32 ();
			}
		}
		if (obj == null) {
			obj = new global::netData.GiveData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes the three giveUserData strings as fields 1 to 3, each omitted when null or empty.
	/// </summary>
	private static void Write(global::netData.giveUserData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.giveUserData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.giveUserData), obj.GetType ());
		}
		{
			string cid = obj.cid;
			if (cid != null && cid != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (cid, writer);
			}
		}
		{
			string name = obj.name;
			if (name != null && name != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (name, writer);
			}
		}
		{
			string iconUrl = obj.iconUrl;
			if (iconUrl != null && iconUrl != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (iconUrl, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Reads fields 1 to 3; each string is assigned only when ReadString returns non-null.
	/// </summary>
	private static global::netData.giveUserData Read(global::netData.giveUserData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (fieldNumber != 2) {
					if (fieldNumber != 3) {
						if (obj == null) {
							obj = new global::netData.giveUserData ();
							global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						reader.AppendExtensionData (obj);
					} else {
						if (obj == null) {
							obj = new global::netData.giveUserData ();
							global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						string iconUrl = reader.ReadString ();
						if (iconUrl != null) {
							obj.iconUrl = iconUrl;
						}
					}
				} else {
					if (obj == null) {
						obj = new global::netData.giveUserData ();
						global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
					}
					string name = reader.ReadString ();
					if (name != null) {
						obj.name = name;
					}
				}
			} else {
				if (obj == null) {
					obj = new global::netData.giveUserData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				string cid = reader.ReadString ();
				if (cid != null) {
					obj.cid = cid;
				}
			}
		}
		if (obj == null) {
			obj = new global::netData.giveUserData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// GiveUserData applies a different default rule per field: cid and name are written when
	/// non-null even if empty, iconUrl only when non-empty, sex only when non-zero, and charm and
	/// lv every time.
	/// </summary>
	private static void Write(global::netData.GiveUserData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.GiveUserData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.GiveUserData), obj.GetType ());
		}
		{
			string cid = obj.cid;
			if (cid != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (cid, writer);
			}
		}
		{
			string name = obj.name;
			if (name != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (name, writer);
			}
		}
		{
			int sex = obj.sex;
			if (sex != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (sex, writer);
			}
		}
		{
			string iconUrl = obj.iconUrl;
			if (iconUrl != null && iconUrl != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (iconUrl, writer);
			}
		}
		{
			int charm = obj.charm;
			// charm and lv have no default check, so both are present in every encoded
			// GiveUserData; a charm of 0 still costs two bytes, header 0x28 (field 5 shifted left
			// 3, wire type 0) and value 0x00.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader (5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32 (charm, writer);
		}
		{
			int lv = obj.lv;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader (6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32 (lv, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Reads fields 1 to 6; because charm and lv are always on the wire, reading into an existing
	/// instance always resets them, even to 0.
	/// </summary>
	private static global::netData.GiveUserData Read(global::netData.GiveUserData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (fieldNumber != 2) {
					if (fieldNumber != 3) {
						if (fieldNumber != 4) {
							if (fieldNumber != 5) {
								if (fieldNumber != 6) {
									if (obj == null) {
										obj = new global::netData.GiveUserData ();
										global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
									}
									reader.AppendExtensionData (obj);
								} else {
									if (obj == null) {
										obj = new global::netData.GiveUserData ();
										global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
									}
									obj.lv = reader.ReadInt32 ();
								}
							} else {
								if (obj == null) {
									obj = new global::netData.GiveUserData ();
									global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
								}
								obj.charm = reader.ReadInt32 ();
							}
						} else {
							if (obj == null) {
								obj = new global::netData.GiveUserData ();
								global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
							}
							string iconUrl = reader.ReadString ();
							if (iconUrl != null) {
								obj.iconUrl = iconUrl;
							}
						}
					} else {
						if (obj == null) {
							obj = new global::netData.GiveUserData ();
							global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						obj.sex = reader.ReadInt32 ();
					}
				} else {
					if (obj == null) {
						obj = new global::netData.GiveUserData ();
						global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
					}
					string name = reader.ReadString ();
					if (name != null) {
						obj.name = name;
					}
				}
			} else {
				if (obj == null) {
					obj = new global::netData.GiveUserData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				string cid = reader.ReadString ();
				if (cid != null) {
					obj.cid = cid;
				}
			}
		}
		if (obj == null) {
			obj = new global::netData.GiveUserData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes total as field 1 when non-zero, then giveUserList as repeated length-delimited field
	/// 2 through the GiveUserData overload.
	/// </summary>
	private static void Write(global::netData.GiveUsersData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.GiveUsersData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.GiveUsersData), obj.GetType ());
		}
		{
			int total = obj.total;
			if (total != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (total, writer);
			}
		}
		{
			List<global::netData.GiveUserData> list = obj.giveUserList;
			if (list != null) {
				List<global::netData.GiveUserData>.Enumerator enumerator = list.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					global::netData.GiveUserData giveUserData = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem (giveUserData, writer);
					global::ProtocolSeralizer.Write (giveUserData, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem (token, writer);
				}
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Reads total at field 1 and appends GiveUserData elements at field 2 to any existing
	/// giveUserList.
	/// </summary>
	private static global::netData.GiveUsersData Read(global::netData.GiveUsersData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (fieldNumber != 2) {
					if (obj == null) {
						obj = new global::netData.GiveUsersData ();
						global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
					}
					reader.AppendExtensionData (obj);
				} else {
					if (obj == null) {
						obj = new global::netData.GiveUsersData ();
						global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
					}
					List<global::netData.GiveUserData> list = obj.giveUserList;
					if (list == null) {
						list = (obj.giveUserList = new List<global::netData.GiveUserData> ());
					}
					int listField = reader.FieldNumber;
					do {
						List<global::netData.GiveUserData> target = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem (reader);
						global::netData.GiveUserData item = global::ProtocolSeralizer.Read ((global::netData.GiveUserData)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
						target.Add (item);
					} while (reader.TryReadFieldHeader (listField));
				}
			} else {
				if (obj == null) {
					obj = new global::netData.GiveUsersData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				obj.total = reader.ReadInt32 ();
			}
		}
		if (obj == null) {
			obj = new global::netData.GiveUsersData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// HeartData writes frame as an int32 and the two times as int64 varints, each omitted when
	/// zero.
	/// </summary>
	private static void Write(global::netData.HeartData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.HeartData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.HeartData), obj.GetType ());
		}
		{
			int frame = obj.frame;
			if (frame != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (frame, writer);
			}
		}
		{
			long serverTime = obj.serverTime;
			if (serverTime != 0L) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64 (serverTime, writer);
			}
		}
		{
			long clientTime = obj.clientTime;
			if (clientTime != 0L) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64 (clientTime, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Reads frame with ReadInt32 and both times with ReadInt64, matching the widths used by the
	/// Write overload.
	/// </summary>
	private static global::netData.HeartData Read(global::netData.HeartData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (fieldNumber != 2) {
					if (fieldNumber != 3) {
						if (obj == null) {
							obj = new global::netData.HeartData ();
							global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						reader.AppendExtensionData (obj);
					} else {
						if (obj == null) {
							obj = new global::netData.HeartData ();
							global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						obj.clientTime = reader.ReadInt64 ();
					}
				} else {
					if (obj == null) {
						obj = new global::netData.HeartData ();
						global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
					}
					obj.serverTime = reader.ReadInt64 ();
				}
			} else {
				if (obj == null) {
					obj = new global::netData.HeartData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				obj.frame = reader.ReadInt32 ();
			}
		}
		if (obj == null) {
			obj = new global::netData.HeartData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// IntData carries one int at field 1, omitted when zero.
	/// </summary>
	private static void Write(global::netData.IntData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.IntData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.IntData), obj.GetType ());
		}
		{
			int data = obj.data;
			if (data != 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32 (data, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Reads field 1 into data and keeps every other field as extension data.
	/// </summary>
	private static global::netData.IntData Read(global::netData.IntData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (obj == null) {
					obj = new global::netData.IntData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				reader.AppendExtensionData (obj);
			} else {
				if (obj == null) {
					obj = new global::netData.IntData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				obj.data = reader.ReadInt32 ();
			}
		}
		if (obj == null) {
			obj = new global::netData.IntData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Ints are written unpacked, each with its own header: the list [3, 5] encodes as 08 03 08 05,
	/// where 0x08 is field 1 with wire type 0.
	/// </summary>
	private static void Write(global::netData.IntListData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.IntListData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.IntListData), obj.GetType ());
		}
		{
			List<int> list = obj.list;
			if (list != null) {
				List<int>.Enumerator enumerator = list.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					int current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32 (current, writer);
				}
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}

	/// <summary>
	/// Reads field 1 into list, appending to any existing list as the message-list overloads do.
	/// </summary>
	private static global::netData.IntListData Read(global::netData.IntListData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
				if (obj == null) {
					obj = new global::netData.IntListData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				reader.AppendExtensionData (obj);
			} else {
				if (obj == null) {
					obj = new global::netData.IntListData ();
					global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
				}
				List<int> list = obj.list;
				if (list == null) {
					list = (obj.list = new List<int> ());
				}
				// Both layouts are accepted. A Variant header means unpacked entries, read as a
				// run like the message lists. A String wire type means a packed block, such as 0A
				// 02 03 05 for [3, 5], read with HasSubValue until the block's 2 bytes are used
				// up.
				if (reader.WireType != global::ProtoBuf.WireType.String) {
					int listField = reader.FieldNumber;
					do {
						list.Add (reader.ReadInt32 ());
					} while (reader.TryReadFieldHeader (listField));
				} else {
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem (reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue (global::ProtoBuf.WireType.Variant, reader)) {
						list.Add (reader.ReadInt32 ());
					}
					global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
				}
			}
		}
		if (obj == null) {
			obj = new global::netData.IntListData ();
			global::ProtoBuf.ProtoReader.NoteObject (obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes cuid and roomId as fields 1 and 2 whenever they are non-null, empty strings included,
	/// then charList as repeated length-delimited field 3 through the BattleInviteChar overload.
	/// </summary>
	private static void Write(global::netData.IntoGameBattleRoome obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof (global::netData.IntoGameBattleRoome)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (global::netData.IntoGameBattleRoome), obj.GetType ());
		}
		{
			string cuid = obj.cuid;
			if (cuid != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (cuid, writer);
			}
		}
		{
			string roomId = obj.roomId;
			if (roomId != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString (roomId, writer);
			}
		}
		{
			List<global::netData.BattleInviteChar> charList = obj.charList;
			if (charList != null) {
				List<global::netData.BattleInviteChar>.Enumerator enumerator = charList.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					// An element is written in list order with its own header and sub-item, like
					// the FoodsData list.
					global::netData.BattleInviteChar battleInviteChar = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader (3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem (battleInviteChar, writer);
					global::ProtocolSeralizer.Write (battleInviteChar, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem (token, writer);
				}
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
	}
}
