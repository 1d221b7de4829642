/*
 * Converts the netData snake, ranking and social messages to and from the protobuf wire format,
 * using protobuf-net's low-level ProtoReader and ProtoWriter inside the ProtocolSeralizer type
 * model. Each Write rejects subclasses, emits the non-default members in ascending field-number
 * order, and then writes back any unknown fields kept on the object. Each Read loops over field
 * headers, creates its target only when it needs one, and either merges into an instance passed in
 * or returns a new one. Nested messages and list elements go to the matching Read or Write
 * overload for their type, bracketed by StartSubItem and EndSubItem. A type's Write and Read must
 * agree on every field number and wire type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using netData;

public sealed partial class ProtocolSeralizer : TypeModel { 
    /// <summary>
    /// Fills a SnakeData from the current message or sub-message. A non-null val is updated in
    /// place, so members whose fields are absent from the stream keep their old values. A null val
    /// is replaced by a new instance. The result is never null. Fields are matched by number rather
    /// than by position, so they may arrive in any order, and a repeated scalar field ends up
    /// holding the last value read.
    /// </summary>
    private static global::netData.SnakeData Read(global::netData.SnakeData val, ProtoReader source) {
        int fieldNumber;
          // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
          // sub-item when this is called for a nested SnakeData. That ends the loop without
          // reading past the parent's length. For example, header byte 0x08 decodes to field 1,
          // wire type varint.
          while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
              // The instance is created only when a field actually arrives. Each branch repeats
              // this check because any field may come first.
              if (val == null) {   
                global::netData.SnakeData created = new global::netData.SnakeData();
                // The new instance is registered with the reader before any of its fields are
                // read. This keeps the reader's object bookkeeping in step with the order in which
                // objects are created.
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              // ReadInt32 decodes a varint. A negative id is sent as a ten-byte sign-extended
              // varint and still decodes to the same negative int.
              int value = source.ReadInt32();
              val.id = value;
            }
            else if (fieldNumber == 2) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              string name = source.ReadString();
              // A null read leaves any name already on the object untouched rather than clearing
              // it.
              if (name != null) {
                val.name = name;
              }
            }
            else if (fieldNumber == 3) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.length = value;
            }
            else if (fieldNumber == 4) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.bodyRes = value;
            }
            else if (fieldNumber == 5) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.headRes = value;
            }
            else if (fieldNumber == 6) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.lightRes = value;
            }
            else if (fieldNumber == 7) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.tipRes = value;
            }
            else if (fieldNumber == 8) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              // Field 8 is length-delimited (tag byte 0x42 = 8<<3|2). StartSubItem limits the
              // reader to the nested bytes so the MapPointData reader stops at their end.
              SubItemToken token = ProtoReader.StartSubItem(source);
              global::netData.MapPointData headPoint = val.headPoint;
              // The existing headPoint is passed in, so a partial point in the stream merges into
              // it instead of replacing it outright.
              global::netData.MapPointData readPoint = ProtocolSeralizer.Read(headPoint, source);
              // EndSubItem restores the outer message's limit so reading continues with the next
              // SnakeData field.
              ProtoReader.EndSubItem(token, source);
              global::netData.MapPointData point = readPoint;
              // Assigned only when non-null, so an existing headPoint is never cleared here.
              if (point != null) {
                val.headPoint = point;
              }
            }
            else if (fieldNumber == 9) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.angle = value;
            }
            else if (fieldNumber == 10) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              // Message elements cannot be packed, so field 10 always arrives as one
              // length-delimited entry per point.
              List<global::netData.MapPointData> roadMap = val.roadMap;
              // When the object holds no list, a new one is made here to collect the items read
              // below.
              if (roadMap == null) {
                List<global::netData.MapPointData> newList = new List<global::netData.MapPointData>();
                roadMap = newList;
              }
              // The current field number is kept so that the loop below takes only further entries
              // of the same field.
              int repeatedField = source.FieldNumber;
              // The do/while reads the first entry under the header already consumed.
              // TryReadFieldHeader then consumes the next header only if it is field 10 again, and
              // otherwise leaves it for the outer loop. For example, three consecutive points run
              // three iterations and a single header read each.
              do {
                List<global::netData.MapPointData> target = roadMap;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // A null target forces a fresh MapPointData for every element, so entries never
                // merge into one another.
                global::netData.MapPointData item = ProtocolSeralizer.Read((global::netData.MapPointData)null, source);
                ProtoReader.EndSubItem(token, source);
                target.Add(item);
              }
              while (source.TryReadFieldHeader(repeatedField));
            }
            else if (fieldNumber == 11) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              // ReadBoolean treats any non-zero varint as true. The writers in this class emit 1
              // for true and omit false.
              bool value = source.ReadBoolean();
              val.acceleration = value;
            }
            else if (fieldNumber == 12) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.width = value;
            }
            else if (fieldNumber == 13) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.eyeRes = value;
            }
            else if (fieldNumber == 14) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.ghostRes = value;
            }
            else if (fieldNumber == 15) {
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              int value = source.ReadInt32();
              val.region = value;
            }
            else {
              // Any field number outside 1 to 15 lands here, including numbers that later message
              // versions may add.
              if (val == null) {
                global::netData.SnakeData created = new global::netData.SnakeData();
                ProtoReader.NoteObject(created, source);
                val = created;
              }
              // The unknown field's raw bytes are kept on the object rather than dropped, so a
              // later Write can emit them again and a round trip through this code preserves them.
              source.AppendExtensionData(val);
            }
        }
        // An empty message, or an empty sub-item, still yields a new, registered SnakeData with
        // default members, never null.
        if (val == null) {
          global::netData.SnakeData created = new global::netData.SnakeData();
          ProtoReader.NoteObject(created, source);
          val = created;
        }
        return val;
      } 

    

    /// <summary>
    /// Writes a SnakeMoveData as fields 1 to 8 in ascending order. The Read for SnakeMoveData
    /// decodes the same numbers and wire types. The caller is responsible for any enclosing
    /// sub-item, as SnakesMoveData's Write does.
    /// </summary>
    private static void Write(global::netData.SnakeMoveData val, ProtoWriter dest) {
        // Only the exact type is accepted; a subclass would carry members that this fixed field
        // list cannot represent, so it is rejected.
        if (val.GetType() != typeof(global::netData.SnakeMoveData)) {
          TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.SnakeMoveData), val.GetType());
        }
        int id = val.id;
        // Zero is the default and is omitted. A reader therefore cannot tell an id of 0 from a
        // missing id, and both leave the member at its default. An id of 5 costs two bytes: tag
        // 0x08, then 0x05.
        if (id != 0) {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteInt32(id, dest);
        }
        global::netData.MapPointData headPoint = val.headPoint;
        // A null headPoint writes nothing, which matches the reader leaving headPoint unchanged
        // when field 2 is absent.
        if ( headPoint != null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          // StartSubItem and EndSubItem bracket the nested bytes so that the length prefix of the
          // WireType.String field covers exactly the MapPointData written between them.
          SubItemToken token = ProtoWriter.StartSubItem(headPoint, dest);
          ProtocolSeralizer.Write(headPoint, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
        int angle = val.angle;
        if (angle != 0) {
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteInt32(angle, dest);
        }
        List<int> eatFoods = val.eatFoods;
        // A null list and an empty list both write nothing.
        if (eatFoods != null) {
          List<int> foods = eatFoods;
          // Each food id gets its own field header, which is the unpacked form. For example, ids 3
          // and 300 become 0x20 03 0x20 AC 02.
          foreach (int item in foods) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(item, dest);
          }
        }
        int toAngle = val.toAngle;
        if (toAngle != 0) {
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoWriter.WriteInt32(toAngle, dest);
        }
        bool acceleration = val.acceleration;
        // Only true is written, as a varint 1; false is the default and is omitted.
        if (acceleration) {
          ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
          ProtoWriter.WriteBoolean(acceleration, dest);
        }
        int foodLength = val.foodLength;
        if (foodLength != 0) {
          ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
          ProtoWriter.WriteInt32(foodLength, dest);
        }
        bool invincible = val.invincible;
        if (invincible) {
          ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
          ProtoWriter.WriteBoolean(invincible, dest);
        }
        // Re-emits fields that Read kept as extension data, after the known fields, so unknown
        // fields survive a decode/encode cycle.
        ProtoWriter.AppendExtensionData(val, dest);
      } 

    

    /// <summary>
    /// Fills a SnakeMoveData using the same lazy-create and merge rules as the SnakeData reader.
    /// Each branch ends with continue, so only a field number that matches none of 1 to 8 reaches
    /// the extension-data fallback at the bottom of the loop.
    /// </summary>
    private static global::netData.SnakeMoveData Read(global::netData.SnakeMoveData val, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.id = value;
            continue;
          }
          if (fieldNumber == 2) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::netData.MapPointData headPoint = val.headPoint;
            global::netData.MapPointData readPoint = ProtocolSeralizer.Read(headPoint, source);
            ProtoReader.EndSubItem(token, source);
            global::netData.MapPointData point = readPoint;
            if (point != null) {
              val.headPoint = point;
            }
            continue;
          }
          if (fieldNumber == 3) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.angle = value;
            continue;
          }
          if (fieldNumber == 4) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            List<int> foods = val.eatFoods;
            if (foods == null) {
              List<int> newList = new List<int>();
              foods = newList;
            }
            // Field 4 accepts both encodings of a repeated int. A varint wire type means one value
            // per header. WireType.String means the packed form, one length prefix followed by
            // back-to-back varints. For example, ids 3 and 300 packed arrive as 0x22 03 03 AC 02.
            if (source.WireType != WireType.String) {
              int repeatedField = source.FieldNumber;
              do {
                // The first value belongs to the header already read, and TryReadFieldHeader takes
                // only further headers for field 4.
                foods.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(repeatedField));
            }
            else {
              SubItemToken token = ProtoReader.StartSubItem(source);
              // HasSubValue stays true until the packed block's length is used up. A zero-length
              // block therefore adds nothing, but the list is still created.
              while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                foods.Add(source.ReadInt32());
              }
              ProtoReader.EndSubItem(token, source);
            }
            continue;
          }
          if (fieldNumber == 5) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.toAngle = value;
            continue;
          }
          if (fieldNumber == 6) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            bool value = source.ReadBoolean();
            val.acceleration = value;
            continue;
          }
          if (fieldNumber == 7) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.foodLength = value;
            continue;
          }
          if (fieldNumber == 8) {
            if (val == null) {
              global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            bool value = source.ReadBoolean();
            val.invincible = value;
            continue;
          }
          // Unknown field numbers are kept as extension data after making sure there is an object
          // to hold them.
          if (val == null) {
            global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
            ProtoReader.NoteObject(created, source);
            val = created;
          }
          source.AppendExtensionData(val);
        }
        // A message with no fields still returns a fresh SnakeMoveData instead of null.
        if (val == null) {
          global::netData.SnakeMoveData created = new global::netData.SnakeMoveData();
          ProtoReader.NoteObject(created, source);
          val = created;
        }
        return val;
    } 

    

    /// <summary>
    /// Writes a SnakeRankData as fields 1 to 5. The reader for SnakeRankData uses the same numbers.
    /// SnakesRankData's Write nests each list entry through this method.
    /// </summary>
    private static void Write(global::netData.SnakeRankData val, ProtoWriter dest) {
        if (val.GetType() != typeof(global::netData.SnakeRankData)) {
          TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.SnakeRankData), val.GetType());
        }
        int myRank = val.myRank;
        if (myRank != 0) {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteInt32(myRank, dest);
        }
        string name = val.name;
        // Both null and empty names are skipped. A reader then leaves name at whatever the object
        // already had, so an empty name is never sent on the wire.
        if (name != null && name != "") {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          ProtoWriter.WriteString(name, dest);
        }
        int foodLength = val.foodLength;
        if (foodLength != 0) {
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteInt32(foodLength, dest);
        }
        // The point is nested as field 4 (tag 0x22) only when present; null writes no header at
        // all.
        global::netData.MapPointData point = val.point;
        if (point != null) {
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(point, dest);
          // Overload resolution sends this to the MapPointData writer, the same one used for
          // headPoint in the other types.
          ProtocolSeralizer.Write(point, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
        int teamId = val.teamId;
        if (teamId != 0) {
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoWriter.WriteInt32(teamId, dest);
        }
        // Unknown fields held from an earlier Read are written last, after field 5.
        ProtoWriter.AppendExtensionData(val, dest);
      } 


    /// <summary>
    /// Fills a SnakeRankData with the same pattern as the other readers. Fields 1, 3 and 5
    /// overwrite ints, field 2 sets name when non-null, field 4 merges into the current point, and
    /// anything else is kept as extension data.
    /// </summary>
    private static global::netData.SnakeRankData Read(global::netData.SnakeRankData val, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
          if (fieldNumber == 1) {
            if (val == null) {
              global::netData.SnakeRankData created = new global::netData.SnakeRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.myRank = value;
            continue;
          }
          if (fieldNumber == 2) {
            if (val == null) {
              global::netData.SnakeRankData created = new global::netData.SnakeRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            // A null result keeps the previous name rather than clearing it.
            string name = source.ReadString();
            if (name != null) {
              val.name = name;
            }
            continue;
          }
          if (fieldNumber == 3) {
            if (val == null) {
              global::netData.SnakeRankData created = new global::netData.SnakeRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.foodLength = value;
            continue;
          }
          if (fieldNumber == 4) {
            if (val == null) {
              global::netData.SnakeRankData created = new global::netData.SnakeRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::netData.MapPointData currentPoint = val.point;
            // The current point is passed in as the merge target. A nested message that omits a
            // coordinate leaves that coordinate as it was.
            global::netData.MapPointData readPoint = ProtocolSeralizer.Read(currentPoint, source);
            ProtoReader.EndSubItem(token, source);
            global::netData.MapPointData point = readPoint;
            if (point != null) {
              val.point = point;
            }
            continue;
          }
          if (fieldNumber == 5) {
            if (val == null) {
              global::netData.SnakeRankData created = new global::netData.SnakeRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.teamId = value;
            continue;
          }
          if (val == null) {
            global::netData.SnakeRankData created = new global::netData.SnakeRankData();
            ProtoReader.NoteObject(created, source);
            val = created;
          }
          // Kept as extension data so that the SnakeRankData Write can emit it again unchanged.
          source.AppendExtensionData(val);
        }
        if (val == null) {
          global::netData.SnakeRankData created = new global::netData.SnakeRankData();
          ProtoReader.NoteObject(created, source);
          val = created;
        }
        return val;
      } 


    /// <summary>
    /// Writes a SnakesMoveData batch. Fields 1, 4 and 5 are repeated nested messages, fields 2 and
    /// 3 are repeated ints in unpacked form, and field 6 is a single int. Each nested element is
    /// written through its own type's Write, inside its own sub-item.
    /// </summary>
    private static void Write(global::netData.SnakesMoveData val, ProtoWriter dest) {
        if (val.GetType() != typeof(global::netData.SnakesMoveData)) {
          TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.SnakesMoveData), val.GetType());
        }
        List<global::netData.SnakeMoveData> list = val.list;
        if (list != null) {
          List<global::netData.SnakeMoveData> moves = list;
          // Elements are written in list order with one header each, and the reader appends them
          // in the same order. For example, a list of two moves produces two separate field-1
          // entries.
          foreach (global::netData.SnakeMoveData move in moves) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // Each move gets its own length-prefixed sub-item. An element that is a subclass of
            // SnakeMoveData is rejected by the nested Write's type check.
            SubItemToken token = ProtoWriter.StartSubItem(move, dest);
            ProtocolSeralizer.Write(move, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
        List<int> removeSnakes = val.removeSnakes;
        if (removeSnakes != null) {
          List<int> snakeIds = removeSnakes;
          // Snake ids go out one header per id (tag 0x10), the unpacked form that the reader's
          // varint branch handles.
          foreach (int snakeId in snakeIds) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(snakeId, dest);
          }
        }
        List<int> removeFoods = val.removeFoods;
        if (removeFoods != null) {
          List<int> foodIds = removeFoods;
          // Food ids use field 3 (tag 0x18) in the same unpacked form as the snake ids.
          foreach (int foodId in foodIds) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(foodId, dest);
          }
        }
        List<global::netData.SnakeData> addSnakes = val.addSnakes;
        if (addSnakes != null) {
          List<global::netData.SnakeData> snakes = addSnakes;
          foreach (global::netData.SnakeData snake in snakes) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(snake, dest);
            // Each SnakeData goes through the SnakeData writer overload, inside its own sub-item.
            ProtocolSeralizer.Write(snake, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
        List<global::netData.FoodData> addFoods = val.addFoods;
        if (addFoods != null) {
          List<global::netData.FoodData> foods = addFoods;
          foreach (global::netData.FoodData food in foods) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(food, dest);
            // Each FoodData goes through the FoodData writer overload, inside its own sub-item.
            ProtocolSeralizer.Write(food, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
        int serialId = val.serialId;
        // A serialId of 0 is omitted like the other int defaults, so a reader sees it as absent.
        if (serialId != 0) {
          ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
          ProtoWriter.WriteInt32(serialId, dest);
        }
        ProtoWriter.AppendExtensionData(val, dest);
      } 


    /// <summary>
    /// Fills a SnakesMoveData from a batch. The three nested lists read each element into a fresh
    /// instance, and the two id lists accept both packed and unpacked encodings. serialId is a
    /// plain overwrite. As in the other readers, the result is never null.
    /// </summary>
    private static global::netData.SnakesMoveData Read(global::netData.SnakesMoveData val, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
          if (fieldNumber == 1) {
            if (val == null) {
              global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            List<global::netData.SnakeMoveData> moves = val.list;
            if (moves == null) {
              List<global::netData.SnakeMoveData> newList = new List<global::netData.SnakeMoveData>();
              moves = newList;
            }
            // Consecutive field-1 entries are taken in one run. If another field interleaves, the
            // outer loop comes back here later, and the next run appends to the same list the
            // object holds.
            int repeatedField = source.FieldNumber;
            do {
              List<global::netData.SnakeMoveData> target = moves;
              SubItemToken token = ProtoReader.StartSubItem(source);
              // Passing null means each move is decoded into its own new SnakeMoveData, never
              // merged with an earlier element.
              global::netData.SnakeMoveData move = ProtocolSeralizer.Read((global::netData.SnakeMoveData)null, source);
              ProtoReader.EndSubItem(token, source);
              target.Add(move);
            }
            while (source.TryReadFieldHeader(repeatedField));
            continue;
          }
          if (fieldNumber == 2) {
            if (val == null) {
              global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            List<int> ids = val.removeSnakes;
            if (ids == null) {
              List<int> newList = new List<int>();
              ids = newList;
            }
            // Same dual-encoding rule as eatFoods. A varint wire type is read one id per header,
            // and WireType.String is a packed block walked with HasSubValue.
            if (source.WireType != WireType.String) {
              int repeatedField = source.FieldNumber;
              do {
                ids.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(repeatedField));
            }
            else {
              SubItemToken token = ProtoReader.StartSubItem(source);
              while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                ids.Add(source.ReadInt32());
              }
              ProtoReader.EndSubItem(token, source);
            }
            continue;
          }
          if (fieldNumber == 3) {
            if (val == null) {
              global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            List<int> ids = val.removeFoods;
            if (ids == null) {
              List<int> newList = new List<int>();
              ids = newList;
            }
            // Field 3 mirrors field 2 exactly, including acceptance of the packed form that the
            // matching Write never produces.
            if (source.WireType != WireType.String) {
              int repeatedField = source.FieldNumber;
              do {
                ids.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(repeatedField));
            }
            else {
              SubItemToken token = ProtoReader.StartSubItem(source);
              while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                ids.Add(source.ReadInt32());
              }
              ProtoReader.EndSubItem(token, source);
            }
            continue;
          }
          if (fieldNumber == 4) {
            if (val == null) {
              global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            List<global::netData.SnakeData> snakes = val.addSnakes;
            if (snakes == null) {
              List<global::netData.SnakeData> newList = new List<global::netData.SnakeData>();
              snakes = newList;
            }
            int repeatedField = source.FieldNumber;
            do {
              List<global::netData.SnakeData> target = snakes;
              SubItemToken token = ProtoReader.StartSubItem(source);
              // Each snake is decoded by the SnakeData reader above, starting from null, within
              // its own sub-item limits.
              global::netData.SnakeData snake = ProtocolSeralizer.Read((global::netData.SnakeData)null, source);
              ProtoReader.EndSubItem(token, source);
              target.Add(snake);
            }
            while (source.TryReadFieldHeader(repeatedField));
            continue;
          }
          if (fieldNumber == 5) {
            if (val == null) {
              global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            List<global::netData.FoodData> foods = val.addFoods;
            if (foods == null) {
              List<global::netData.FoodData> newList = new List<global::netData.FoodData>();
              foods = newList;
            }
            int repeatedField = source.FieldNumber;
            do {
              List<global::netData.FoodData> target = foods;
              SubItemToken token = ProtoReader.StartSubItem(source);
              // Each food element is decoded by the FoodData reader overload into a fresh
              // instance.
              global::netData.FoodData food = ProtocolSeralizer.Read((global::netData.FoodData)null, source);
              ProtoReader.EndSubItem(token, source);
              target.Add(food);
            }
            while (source.TryReadFieldHeader(repeatedField));
            continue;
          }
          if (fieldNumber == 6) {
            if (val == null) {
              global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            // A later field 6 in the same stream overwrites an earlier one; only the last serialId
            // is kept.
            int value = source.ReadInt32();
            val.serialId = value;
            continue;
          }
          if (val == null) {
            global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
            ProtoReader.NoteObject(created, source);
            val = created;
          }
          // Any field number beyond 6 is kept as extension data and re-emitted by the
          // SnakesMoveData Write.
          source.AppendExtensionData(val);
        }
        if (val == null) {
          global::netData.SnakesMoveData created = new global::netData.SnakesMoveData();
          ProtoReader.NoteObject(created, source);
          val = created;
        }
        return val;
    } 

    

    /// <summary>
    /// Writes a SnakesRankData as field 1 (int), field 2 (repeated SnakeRankData) and field 3 (an
    /// optional MapPointData), followed by any extension data.
    /// </summary>
    private static void Write(global::netData.SnakesRankData val, ProtoWriter dest) {
        if (val.GetType() != typeof(global::netData.SnakesRankData)) {
          TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.SnakesRankData), val.GetType());
        }
        int myRank = val.myRank;
        if (myRank != 0) {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteInt32(myRank, dest);
        }
        List<global::netData.SnakeRankData> list = val.list;
        if (list != null) {
          List<global::netData.SnakeRankData> ranks = list;
          // Ranks keep their list order on the wire, one length-prefixed field-2 entry each, and
          // each is written through the SnakeRankData Write.
          foreach (global::netData.SnakeRankData rank in ranks) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(rank, dest);
            ProtocolSeralizer.Write(rank, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
        // enemyPoint is nested as field 3 only when it is non-null.
        global::netData.MapPointData enemyPoint = val.enemyPoint;
        if ( enemyPoint != null) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(enemyPoint, dest);
          ProtocolSeralizer.Write(enemyPoint, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
        // Extension data goes last, so unknown fields follow the known ones in the output.
        ProtoWriter.AppendExtensionData(val, dest);
      } 

    /// <summary>
    /// Fills a SnakesRankData. Field 2 entries are appended to a list, field 3 merges into the
    /// current enemyPoint, and unknown numbers go to extension data. An empty input still returns a
    /// new instance.
    /// </summary>
    private static global::netData.SnakesRankData Read(global::netData.SnakesRankData val, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
          if (fieldNumber == 1) {
            if (val == null) {
              global::netData.SnakesRankData created = new global::netData.SnakesRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            int value = source.ReadInt32();
            val.myRank = value;
            continue;
          }
          if (fieldNumber == 2) {
            if (val == null) {
              global::netData.SnakesRankData created = new global::netData.SnakesRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            List<global::netData.SnakeRankData> ranks = val.list;
            if (ranks == null) {
              List<global::netData.SnakeRankData> newList = new List<global::netData.SnakeRankData>();
              ranks = newList;
            }
            int repeatedField = source.FieldNumber;
            do {
              List<global::netData.SnakeRankData> target = ranks;
              SubItemToken token = ProtoReader.StartSubItem(source);
              // Each rank is read from null by the SnakeRankData reader, so every element is a
              // distinct object.
              global::netData.SnakeRankData rank = ProtocolSeralizer.Read((global::netData.SnakeRankData)null, source);
              ProtoReader.EndSubItem(token, source);
              target.Add(rank);
            }
            while (source.TryReadFieldHeader(repeatedField));
            continue;
          }
          if (fieldNumber == 3) {
            if (val == null) {
              global::netData.SnakesRankData created = new global::netData.SnakesRankData();
              ProtoReader.NoteObject(created, source);
              val = created;
            }
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::netData.MapPointData enemyPoint = val.enemyPoint;
            // Merging into the existing enemyPoint means that a partially filled point updates,
            // rather than replaces, the old coordinates.
            global::netData.MapPointData readPoint = ProtocolSeralizer.Read(enemyPoint, source);
            ProtoReader.EndSubItem(token, source);
            global::netData.MapPointData point = readPoint;
            if (point != null) {
              val.enemyPoint = point;
            }
            continue;
          }
          if (val == null) {
            global::netData.SnakesRankData created = new global::netData.SnakesRankData();
            ProtoReader.NoteObject(created, source);
            val = created;
          }
          source.AppendExtensionData(val);
        }
        // Guarantees a non-null result even for a zero-length message.
        if (val == null) {
          global::netData.SnakesRankData created = new global::netData.SnakesRankData();
          ProtoReader.NoteObject(created, source);
          val = created;
        }
        return val;
      } 

    

    /// <summary>
    /// Writes a SociaData as field 1 (uid string), field 2 (killNum) and field 3 (isNew), followed
    /// by any extension data. It uses the same exact-type check as the other writers.
    /// </summary>
    private static void Write(global::netData.SociaData val, ProtoWriter dest) {
        if (val.GetType() != typeof(global::netData.SociaData)) {
          TypeModel.ThrowUnexpectedSubtype(typeof(global::netData.SociaData), val.GetType());
        }
        string uid = val.uid;
        // Only null is skipped here. Unlike name in SnakeRankData, an empty uid still writes the
        // field header and a zero-length string.
        if (uid != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          ProtoWriter.WriteString(uid, dest);
        }
        int killNum = val.killNum;
        // A killNum of 0 is omitted, so it reads back as the default.
        if (killNum != 0) {
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteInt32(killNum, dest);
        }
        bool isNew = val.isNew;
        // isNew is written only when true, as tag 0x18 followed by 0x01.
        if (isNew) {
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteBoolean(isNew, dest);
        }
        // Re-emits unknown fields kept on the object so that they survive a round trip.
        ProtoWriter.AppendExtensionData(val, dest);
      } 

}
