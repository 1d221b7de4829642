public sealed partial class ProtocolSeralizer : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Writes a UseItemData as protobuf fields 1 to 3 and then any extension data it carries. Unlike
/// the UserData writer below, the two int fields are written even when they are zero. For example,
/// tempId 0 and num 3 write field 1 with the varint 0 and field 2 with the varint 3, so a reader
/// sees both fields.
/// </summary>
private static void Write(netData.UseItemData obj, ProtoBuf.ProtoWriter writer) {
	// Only the exact type is accepted. A derived instance is not written as its base type;
	// ThrowUnexpectedSubtype throws instead, because this writer emits no subtype fields.
	if(obj.GetType() != typeof(netData.UseItemData)) {
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.UseItemData), obj.GetType());
	}
	int tempId = obj.tempId;
	ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	ProtoBuf.ProtoWriter.WriteInt32(tempId, writer);
	int num = obj.num;
	ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
	ProtoBuf.ProtoWriter.WriteInt32(num, writer);
	// A null cid is left out entirely. An empty string is still written as field 3 with length 0,
	// so a reader gets "" back and not its default.
	string cid = obj.cid;
	if(cid == null) {
	} else {
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(cid, writer);
	}
	// Unknown fields that Read stored on the object go back out after the known ones. This lets
	// data from a newer schema survive a read and write round trip. The cast assumes UseItemData
	// implements IExtensible.
	ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// The caller may pass null, as the list readers in this class do for each element. The instance is
/// then created on the first field and registered with NoteObject before any value is assigned. The
/// loop ends when ReadFieldHeader returns 0 at the end of the message or sub-item. If a field
/// number repeats, the later value overwrites the earlier one.
/// </summary>
private static netData.UseItemData Read(netData.UseItemData obj, ProtoBuf.ProtoReader reader) {
	int field;
	while((field = reader.ReadFieldHeader()) > 0) {
		int intValue;
		if(field != 1) {
		} else {
			if(obj == null) {
				netData.UseItemData created = new netData.UseItemData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.tempId = intValue;
			continue;
		}
		if(field != 2) {
		} else {
			if(obj == null) {
				netData.UseItemData created = new netData.UseItemData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.num = intValue;
			continue;
		}
		if(field != 3) {
		} else {
			if(obj == null) {
				netData.UseItemData created = new netData.UseItemData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			string stringValue = reader.ReadString();
			// If ReadString yields null, any cid already on the object is kept. An empty string
			// does replace it.
			if(stringValue != null) {
				obj.cid = stringValue;
			}
			continue;
		}
		// Any field number other than 1, 2 or 3 ends up here. It is kept as extension data instead
		// of being skipped or raising an error, so Write can re-emit it later.
		if(obj == null) {
			netData.UseItemData created = new netData.UseItemData();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	// An empty message with no field headers still returns a new, noted instance, never null.
	// Callers can use the result without a null check.
	if(obj == null) {
		netData.UseItemData result = new netData.UseItemData();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		obj = result;
	}
	return obj;
}
/// <summary>
/// Writes UserData field by field and leaves out values equal to their default. Ints and bools are
/// written only when non-zero or true. cid and name are skipped only when null, while iconUrl is
/// skipped when null or empty. Any field left out is read back as whatever the freshly constructed
/// object holds.
/// </summary>
private static void Write(netData.UserData obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType() != typeof(netData.UserData)) {
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.UserData), obj.GetType());
	}
	string cid = obj.cid;
	if(cid == null) {
	} else {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(cid, writer);
	}
	string name = obj.name;
	if(name == null) {
	} else {
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(name, writer);
	}
	// A sex of 0 is omitted. When Read later gets no field 3, sex keeps the value the new UserData
	// gets from its constructor. The same holds for lv, dan, region, offTime and killNum below.
	int sex = obj.sex;
	if(sex != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
	} else {
	}
	int lv = obj.lv;
	if(lv != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
	} else {
	}
	int dan = obj.dan;
	if(dan != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(dan, writer);
	} else {
	}
	int region = obj.region;
	if(region != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(region, writer);
	} else {
	}
	int offTime = obj.offTime;
	if(offTime != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(offTime, writer);
	} else {
	}
	// Booleans are written only when true. A false isInteract produces no bytes, and on reading,
	// field 8 is simply absent.
	bool isInteract = obj.isInteract;
	if(isInteract) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(isInteract, writer);
	} else {
	}
	int killNum = obj.killNum;
	if(killNum != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(killNum, writer);
	} else {
	}
	// iconUrl is the only string in this type that is also skipped when empty. For example, "" and
	// null both produce no field 10, so an empty iconUrl cannot be told apart from a missing one
	// after a round trip.
	string iconUrl = obj.iconUrl;
	if(iconUrl == null) {
	} else if(!(iconUrl == "")) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(iconUrl, writer);
	} else {
	}
	bool isNew = obj.isNew;
	if(isNew) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(isNew, writer);
	} else {
	}
	ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// Reads UserData fields 1 to 11 with the same lazy creation as the other readers. The three locals
/// hold the string, int and bool values, and each one is reused by every field of its kind. Field
/// numbers here must match the ones the writer above uses, or values would land in the wrong
/// members.
/// </summary>
private static netData.UserData Read(netData.UserData obj, ProtoBuf.ProtoReader reader) {
	int field;
	while((field = reader.ReadFieldHeader()) > 0) {
		string stringValue;
		if(field != 1) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			stringValue = reader.ReadString();
			// Null is ignored, so cid keeps its earlier value. An empty string is stored as is.
			if(stringValue != null) {
				obj.cid = stringValue;
			}
			continue;
		}
		if(field != 2) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			stringValue = reader.ReadString();
			if(stringValue != null) {
				obj.name = stringValue;
			}
			continue;
		}
		int intValue;
		if(field != 3) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.sex = intValue;
			continue;
		}
		if(field != 4) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.lv = intValue;
			continue;
		}
		if(field != 5) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.dan = intValue;
			continue;
		}
		if(field != 6) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.region = intValue;
			continue;
		}
		if(field != 7) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.offTime = intValue;
			continue;
		}
		// Fields 8 and 11 are read as booleans. The writer only ever sends them when true, but a
		// false value on the wire is still stored.
		bool boolValue;
		if(field != 8) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			boolValue = reader.ReadBoolean();
			obj.isInteract = boolValue;
			continue;
		}
		if(field != 9) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.killNum = intValue;
			continue;
		}
		if(field != 10) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			stringValue = reader.ReadString();
			if(stringValue != null) {
				obj.iconUrl = stringValue;
			}
			continue;
		}
		if(field != 11) {
		} else {
			if(obj == null) {
				netData.UserData created = new netData.UserData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			boolValue = reader.ReadBoolean();
			obj.isNew = boolValue;
			continue;
		}
		// Fields 12 and above, or any other unlisted number, are kept as extension data. Write
		// appends them again after field 11.
		if(obj == null) {
			netData.UserData created = new netData.UserData();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if(obj == null) {
		netData.UserData result = new netData.UserData();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		obj = result;
	}
	return obj;
}
/// <summary>
/// Writes uid as field 1 and then each PhotoData in photoList as its own field 2 entry. Each entry
/// is a length-delimited sub-message, not a packed block. An empty list and a null list both
/// produce no field 2, so a reader cannot tell them apart.
/// </summary>
private static void Write(netData.UserPhotosData obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType() != typeof(netData.UserPhotosData)) {
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.UserPhotosData), obj.GetType());
	}
	string uid = obj.uid;
	if(uid == null) {
	} else {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(uid, writer);
	}
	System.Collections.Generic.List<netData.PhotoData> photoList = obj.photoList;
	if(photoList == null) {
	} else {
		System.Collections.Generic.List<netData.PhotoData> list = photoList;
		foreach(netData.PhotoData photo in list) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			// StartSubItem reserves the length prefix, and EndSubItem fills it in once the nested
			// Write has finished. The token must go back to EndSubItem in the same nesting order,
			// or the lengths are wrong.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(photo, writer);
			Write(photo, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}
	ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// Reads uid and the repeated PhotoData entries. Each element is decoded through the PhotoData
/// overload of Read, inside its own sub-item bounds.
/// </summary>
private static netData.UserPhotosData Read(netData.UserPhotosData obj, ProtoBuf.ProtoReader reader) {
	int field;
	while((field = reader.ReadFieldHeader()) > 0) {
		if(field != 1) {
		} else {
			if(obj == null) {
				netData.UserPhotosData created = new netData.UserPhotosData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			string uid = reader.ReadString();
			if(uid != null) {
				obj.uid = uid;
			}
			continue;
		}
		if(field != 2) {
		} else {
			if(obj == null) {
				netData.UserPhotosData created = new netData.UserPhotosData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			System.Collections.Generic.List<netData.PhotoData> photoList = obj.photoList;
			if(photoList == null) {
				photoList = new System.Collections.Generic.List<netData.PhotoData>();
			}
			// The do/while loop reads a run of consecutive field 2 entries without going back to
			// the outer loop. TryReadFieldHeader consumes the next header only if it is the same
			// field number. Otherwise it leaves the header for the outer ReadFieldHeader. If field
			// 2 entries are split by other fields, this branch runs again for each run.
			int listField = reader.FieldNumber;
			do {
				System.Collections.Generic.List<netData.PhotoData> target = photoList;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// Passing null makes the nested Read build a new PhotoData for each element. An
				// element with no fields still yields an instance that is added to the list.
				netData.PhotoData item = Read((netData.PhotoData)null, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				target.Add(item);
			} while(reader.TryReadFieldHeader(listField));
			continue;
		}
		if(obj == null) {
			netData.UserPhotosData created = new netData.UserPhotosData();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if(obj == null) {
		netData.UserPhotosData result = new netData.UserPhotosData();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		obj = result;
	}
	return obj;
}
/// <summary>
/// Writes the region as a varint and both coordinates as 8-byte Fixed64 doubles, leaving out zero
/// values. -0.0 compares equal to 0, so it is also omitted, while NaN compares unequal and is
/// written. For example, longitude 0.0 writes nothing, and latitude 1.5 writes the header for field
/// 3 plus 8 bytes.
/// </summary>
private static void Write(netData.UserPosition obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType() != typeof(netData.UserPosition)) {
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.UserPosition), obj.GetType());
	}
	int region = obj.region;
	if(region != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(region, writer);
	} else {
	}
	double longitude = obj.longitude;
	if(longitude != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
		ProtoBuf.ProtoWriter.WriteDouble(longitude, writer);
	} else {
	}
	double latitude = obj.latitude;
	if(latitude != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);
		ProtoBuf.ProtoWriter.WriteDouble(latitude, writer);
	} else {
	}
	ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// Reads fields 1 to 3 into region, longitude and latitude. Field numbers must match the writer
/// above. A coordinate the writer skipped because it was zero keeps the value from the constructor.
/// </summary>
private static netData.UserPosition Read(netData.UserPosition obj, ProtoBuf.ProtoReader reader) {
	int field;
	while((field = reader.ReadFieldHeader()) > 0) {
		int intValue;
		if(field != 1) {
		} else {
			if(obj == null) {
				netData.UserPosition created = new netData.UserPosition();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.region = intValue;
			continue;
		}
		// doubleValue is shared by fields 2 and 3. ReadDouble expects the Fixed64 wire type that
		// the writer uses for these fields.
		double doubleValue;
		if(field != 2) {
		} else {
			if(obj == null) {
				netData.UserPosition created = new netData.UserPosition();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			doubleValue = reader.ReadDouble();
			obj.longitude = doubleValue;
			continue;
		}
		if(field != 3) {
		} else {
			if(obj == null) {
				netData.UserPosition created = new netData.UserPosition();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			doubleValue = reader.ReadDouble();
			obj.latitude = doubleValue;
			continue;
		}
		if(obj == null) {
			netData.UserPosition created = new netData.UserPosition();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if(obj == null) {
		netData.UserPosition result = new netData.UserPosition();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		obj = result;
	}
	return obj;
}
/// <summary>
/// Writes each UserData in userList as a length-delimited field 1 entry through the UserData writer
/// above. The four int counters follow as fields 2 to 5, and each one is left out when it is zero.
/// </summary>
private static void Write(netData.UsersData obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType() != typeof(netData.UsersData)) {
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.UsersData), obj.GetType());
	}
	System.Collections.Generic.List<netData.UserData> userList = obj.userList;
	if(userList == null) {
	} else {
		System.Collections.Generic.List<netData.UserData> list = userList;
		foreach(netData.UserData user in list) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(user, writer);
			Write(user, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}
	int cNum = obj.cNum;
	if(cNum != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(cNum, writer);
	} else {
	}
	int fNum = obj.fNum;
	if(fNum != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(fNum, writer);
	} else {
	}
	int eNum = obj.eNum;
	if(eNum != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(eNum, writer);
	} else {
	}
	int bNum = obj.bNum;
	if(bNum != 0) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(bNum, writer);
	} else {
	}
	ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// Reads the repeated UserData entries and the four counters. It follows the same lazy-creation and
/// extension-data pattern as the other readers in this class.
/// </summary>
private static netData.UsersData Read(netData.UsersData obj, ProtoBuf.ProtoReader reader) {
	int field;
	while((field = reader.ReadFieldHeader()) > 0) {
		System.Collections.Generic.List<netData.UserData> userList;
		int intValue;
		if(field != 1) {
		} else {
			if(obj == null) {
				netData.UsersData created = new netData.UsersData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			userList = obj.userList;
			if(userList == null) {
				userList = new System.Collections.Generic.List<netData.UserData>();
			}
			// At this point intValue holds the field number of the list, 1, not a data value.
			// TryReadFieldHeader compares against it to keep consuming consecutive field 1
			// entries. The variable is reused for the counter values in later branches.
			intValue = reader.FieldNumber;
			do {
				System.Collections.Generic.List<netData.UserData> target = userList;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// Each element is read with null, so every entry is a new UserData. Its fields are
				// decoded by the UserData Read above within the bounds set by StartSubItem.
				netData.UserData item = Read((netData.UserData)null, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				target.Add(item);
			} while(reader.TryReadFieldHeader(intValue));
			continue;
		}
		if(field != 2) {
		} else {
			if(obj == null) {
				netData.UsersData created = new netData.UsersData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.cNum = intValue;
			continue;
		}
		if(field != 3) {
		} else {
			if(obj == null) {
				netData.UsersData created = new netData.UsersData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.fNum = intValue;
			continue;
		}
		if(field != 4) {
		} else {
			if(obj == null) {
				netData.UsersData created = new netData.UsersData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.eNum = intValue;
			continue;
		}
		if(field != 5) {
		} else {
			if(obj == null) {
				netData.UsersData created = new netData.UsersData();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			intValue = reader.ReadInt32();
			obj.bNum = intValue;
			continue;
		}
		if(obj == null) {
			netData.UsersData created = new netData.UsersData();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if(obj == null) {
		netData.UsersData result = new netData.UsersData();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		obj = result;
	}
	return obj;
}
 /// <summary>
 /// Maps a runtime Type to the key that Serialize switches on by looking it up in knownTypes. The
 /// lookup is on the exact Type, so an unregistered type, including a subclass of a registered one,
 /// gets -1.
 /// </summary>
 protected override int GetKeyImpl(System.Type key) {
	int index;
	if(knownTypes.TryGetValue(key, out index)) {
		return index;
	}
	return -1;
}
 /// <summary>
 /// Sends a key from GetKeyImpl to the Write overload for the matching type. Each case number has
 /// to equal the index knownTypes gives for the same type, or value is cast to the wrong type. For
 /// example, key 105 casts to UserData, and a value of any other type makes that cast throw
 /// InvalidCastException.
 /// </summary>
 protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
	switch(key) {
	// A key with no case, such as -1, returns without writing anything and without raising an
	// error.
	default:
		return;
	case 0:
		Write((netData.AccRegisterData)value, dest);
		return;
	case 1:
		Write((netData.ActivityData)value, dest);
		return;
	case 2:
		Write((netData.ActivitysData)value, dest);
		return;
	case 3:
		Write((netData.AddItemsData)value, dest);
		return;
	case 4:
		Write((netData.AddMailData)value, dest);
		return;
	case 5:
		Write((netData.AddMailsData)value, dest);
		return;
	case 6:
		Write((netData.AddSociasData)value, dest);
		return;
	case 7:
		Write((netData.ApcAdminData)value, dest);
		return;
	case 8:
		Write((netData.ApcData)value, dest);
		return;
	case 9:
		Write((netData.AwardData)value, dest);
		return;
	case 10:
		Write((netData.AwardListData)value, dest);
		return;
	case 11:
		Write((netData.BattleCharData)value, dest);
		return;
	case 12:
		Write((netData.BattleData)value, dest);
		return;
	case 13:
		Write((netData.BattleEndCharData)value, dest);
		return;
	case 14:
		Write((netData.BattleEndCharsData)value, dest);
		return;
	case 15:
		Write((netData.BattleInviteChar)value, dest);
		return;
	case 16:
		Write((netData.BattleInviteChars)value, dest);
		return;
	case 17:
		Write((netData.BattleReturnData)value, dest);
		return;
	case 18:
		Write((netData.BattleRoomData)value, dest);
		return;
	case 19:
		Write((netData.BattleRoomsData)value, dest);
		return;
	case 20:
		Write((netData.BindAccData)value, dest);
		return;
	case 21:
		Write((netData.BindMobileData)value, dest);
		return;
	case 22:
		Write((netData.BoolData)value, dest);
		return;
	case 23:
		Write((netData.BroadcastRoomInfo)value, dest);
		return;
	case 24:
		Write((netData.CharBaseData)value, dest);
		return;
	case 25:
		Write((netData.CharDanData)value, dest);
		return;
	case 26:
		Write((netData.CharInitData)value, dest);
		return;
	case 27:
		Write((netData.ChatData)value, dest);
		return;
	case 28:
		Write((netData.ChatRoomData)value, dest);
		return;
	case 29:
		Write((netData.ChatRoomsData)value, dest);
		return;
	case 30:
		Write((netData.CreateParamsData)value, dest);
		return;
	case 31:
		Write((netData.DoubleIntData)value, dest);
		return;
	case 32:
		Write((netData.DoubleLongData)value, dest);
		return;
	case 33:
		Write((netData.DoubleStringData)value, dest);
		return;
	case 34:
		Write((netData.EnemyData)value, dest);
		return;
	case 35:
		Write((netData.EnterRoomData)value, dest);
		return;
	case 36:
		Write((netData.EquipData)value, dest);
		return;
	case 37:
		Write((netData.FloatData)value, dest);
		return;
	case 38:
		Write((netData.FoodData)value, dest);
		return;
	case 39:
		Write((netData.FoodsData)value, dest);
		return;
	case 40:
		Write((netData.GiveData)value, dest);
		return;
	case 41:
		Write((netData.giveUserData)value, dest);
		return;
	case 42:
		Write((netData.GiveUserData)value, dest);
		return;
	case 43:
		Write((netData.GiveUsersData)value, dest);
		return;
	case 44:
		Write((netData.HeartData)value, dest);
		return;
	case 45:
		Write((netData.IntData)value, dest);
		return;
	case 46:
		Write((netData.IntListData)value, dest);
		return;
	case 47:
		Write((netData.IntoGameBattleRoome)value, dest);
		return;
	case 48:
		Write((netData.InviteData)value, dest);
		return;
	case 49:
		Write((netData.InviteInfo)value, dest);
		return;
	case 50:
		Write((netData.IosFuncData)value, dest);
		return;
	case 51:
		Write((netData.ItemData)value, dest);
		return;
	case 52:
		Write((netData.ItemsData)value, dest);
		return;
	case 53:
		Write((netData.JoinTeamSuccInfo)value, dest);
		return;
	case 54:
		Write((netData.LocalBattleData)value, dest);
		return;
	case 55:
		Write((netData.LocalEnemyData)value, dest);
		return;
	case 56:
		Write((netData.LoginParamsData)value, dest);
		return;
	case 57:
		Write((netData.LoginPspParamsData)value, dest);
		return;
	case 58:
		Write((netData.LongData)value, dest);
		return;
	case 59:
		Write((netData.LongDatas)value, dest);
		return;
	case 60:
		Write((netData.LongIntData)value, dest);
		return;
	case 61:
		Write((netData.MailData)value, dest);
		return;
	case 62:
		Write((netData.MailsData)value, dest);
		return;
	case 63:
		Write((netData.MapPointData)value, dest);
		return;
	case 64:
		Write((netData.MobileParamsData)value, dest);
		return;
	case 65:
		Write((netData.OpenRoomData)value, dest);
		return;
	case 66:
		Write((netData.OutRoomData)value, dest);
		return;
	case 67:
		Write((netData.OverEnemyInfoData)value, dest);
		return;
	case 68:
		Write((netData.OverInfoData)value, dest);
		return;
	case 69:
		Write((netData.PhotoData)value, dest);
		return;
	case 70:
		Write((netData.PhotosData)value, dest);
		return;
	case 71:
		Write((netData.PhotoStateData)value, dest);
		return;
	case 72:
		Write((netData.PspParamsData)value, dest);
		return;
	case 73:
		Write((netData.QuickParamsData)value, dest);
		return;
	case 74:
		Write((netData.RankData)value, dest);
		return;
	case 75:
		Write((netData.RankParams)value, dest);
		return;
	case 76:
		Write((netData.RanksData)value, dest);
		return;
	case 77:
		Write((netData.ReqData)value, dest);
		return;
	case 78:
		Write((netData.RobotData)value, dest);
		return;
	case 79:
		Write((netData.RoomCharInfoData)value, dest);
		return;
	case 80:
		Write((netData.RoomData)value, dest);
		return;
	case 81:
		Write((netData.RoomInfo)value, dest);
		return;
	case 82:
		Write((netData.ServerConnData)value, dest);
		return;
	case 83:
		Write((netData.ServerIpData)value, dest);
		return;
	case 84:
		Write((netData.ServerUserList)value, dest);
		return;
	case 85:
		Write((netData.ServerUsersData)value, dest);
		return;
	case 86:
		Write((netData.ShareData)value, dest);
		return;
	case 87:
		Write((netData.SignsData)value, dest);
		return;
	case 88:
		Write((netData.SingleCharsData)value, dest);
		return;
	case 89:
		Write((netData.SkinsData)value, dest);
		return;
	case 90:
		Write((netData.SmsRegisterData)value, dest);
		return;
	case 91:
		Write((netData.SnakeData)value, dest);
		return;
	case 92:
		Write((netData.SnakeMoveData)value, dest);
		return;
	case 93:
		Write((netData.SnakeRankData)value, dest);
		return;
	case 94:
		Write((netData.SnakesMoveData)value, dest);
		return;
	case 95:
		Write((netData.SnakesRankData)value, dest);
		return;
	case 96:
		Write((netData.SociaData)value, dest);
		return;
	case 97:
		Write((netData.SocialOperate)value, dest);
		return;
	case 98:
		Write((netData.StoreData)value, dest);
		return;
	case 99:
		Write((netData.StoreDatas)value, dest);
		return;
	case 100:
		Write((netData.StringData)value, dest);
		return;
	case 101:
		Write((netData.StringListData)value, dest);
		return;
	case 102:
		Write((netData.TeamRoomData)value, dest);
		return;
	case 103:
		Write((netData.UpCharData)value, dest);
		return;
	case 104:
		// Keys 104 to 108 map to the five types whose Write and Read methods appear above, in the
		// order they are declared here.
		Write((netData.UseItemData)value, dest);
		return;
	case 105:
		Write((netData.UserData)value, dest);
		return;
	case 106:
		Write((netData.UserPhotosData)value, dest);
		return;
	case 107:
		Write((netData.UserPosition)value, dest);
		return;
	case 108:
		Write((netData.UsersData)value, dest);
		return;
	}
}
}
