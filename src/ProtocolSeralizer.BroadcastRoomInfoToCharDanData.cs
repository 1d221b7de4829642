/*
 * Serializes and parses three protobuf messages, BroadcastRoomInfo, CharBaseData and CharDanData,
 * with protobuf-net's ProtoWriter and ProtoReader. Each Write emits the known fields in ascending
 * field-number order, skips fields that hold their default value, and finishes by re-emitting any
 * captured extension data. Each Read loops over field headers until the reader reports the end of
 * the message, dispatches on the field number, and creates the target object lazily. Nested
 * messages and list elements are handed to the Write and Read overloads of the same partial class,
 * bracketed by sub-item tokens.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtocolSeralizer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes field 1 (info) as a nested message, then one field-2 entry per uid string, then one
	/// field-3 nested message per transferData item. A null info, a null list or an empty list
	/// contributes no bytes.
	/// </summary>
	private static void Write(netData.BroadcastRoomInfo a, ProtoBuf.ProtoWriter b) {
		// The type check is exact, so an instance of a subclass throws instead of being written
		// with only the base fields. A null argument fails here with a NullReferenceException
		// before anything is written.
		if((object)((object) a).GetType() != (object) typeof(netData.BroadcastRoomInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.BroadcastRoomInfo), ((object) a).GetType());
		netData.RoomInfo h = a.info;
		ProtoBuf.SubItemToken c;
		if(((object) h) != null) {
			// Wire type 2 is protobuf's length-delimited encoding, which is used here for both
			// nested messages and strings.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 2, b);
			// StartSubItem reserves room for the nested message's length prefix, and EndSubItem
			// fills it in. Because the token c is reused for every nested item, each StartSubItem
			// must be closed by its own EndSubItem before the next one starts.
			c = ProtoBuf.ProtoWriter.StartSubItem(h, b);
			Write(h, b);
			ProtoBuf.ProtoWriter.EndSubItem(c, b);
		}
		System.Collections.Generic.List<string> i = a.uidList;
		if(((object) i) != null) {
			System.Collections.Generic.List<string> d = i;
			// The repeated field is not packed, so every element gets its own header. For example,
			// a uidList of three strings produces three separate field-2 entries in list order.
			foreach(string e in d) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 2, b);
				ProtoBuf.ProtoWriter.WriteString(e, b);
			}
		}
		System.Collections.Generic.List<netData.ServerUsersData> j = a.transferData;
		if(((object) j) != null) {
			System.Collections.Generic.List<netData.ServerUsersData> f = j;
			foreach(netData.ServerUsersData k in f) {
				// Each ServerUsersData element is its own length-delimited entry under field
				// number 3, so the order of the list is kept on the wire.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType) 2, b);
				c = ProtoBuf.ProtoWriter.StartSubItem(k, b);
				Write(k, b);
				ProtoBuf.ProtoWriter.EndSubItem(c, b);
			}
		}
		// Fields that an earlier Read did not recognise are appended after the known fields, so a
		// read-then-write round trip keeps data this code does not model.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
	}
	/// <summary>
	/// The argument a is either null or an existing instance that the stream is merged into. Fields
	/// missing from the stream keep their current values. The nested if/else chain handles field
	/// numbers 1, 2 and 3 and sends every other number to the extension data.
	/// </summary>
	private static netData.BroadcastRoomInfo Read(netData.BroadcastRoomInfo a, ProtoBuf.ProtoReader b) {
		int c;
		// ReadFieldHeader returns 0 when the message, or the current sub-item, ends. That stops
		// the loop and leaves the reader positioned for the caller.
		while((c = b.ReadFieldHeader()) > 0) {
			ProtoBuf.SubItemToken d;
			netData.RoomInfo e;
			if(c != 1) {
				System.Collections.Generic.List<string> f;
				int g;
				if(c != 2) {
					if(c != 3) {
						// Every branch creates the object only when it is first needed. NoteObject
						// registers the new instance with the reader before any of its fields are
						// filled.
						if(((object) a) == null) {
							netData.BroadcastRoomInfo p = new netData.BroadcastRoomInfo();
							ProtoBuf.ProtoReader.NoteObject(p, b);
							a = p;
						}
						// An unknown field is stored on the object as extension data, and Write
						// later re-emits it.
						b.AppendExtensionData((ProtoBuf.IExtensible) a);
					} else {
						if(((object) a) == null) {
							netData.BroadcastRoomInfo m = new netData.BroadcastRoomInfo();
							ProtoBuf.ProtoReader.NoteObject(m, b);
							a = m;
						}
						System.Collections.Generic.List<netData.ServerUsersData> h = a.transferData;
						if(((object) h) == null) h = new System.Collections.Generic.List<netData.ServerUsersData>();
						// The current field number is captured so the do-while can keep consuming
						// consecutive entries of the same field. TryReadFieldHeader(g) advances
						// only when the next header is g again. For example, a stream holding
						// fields 3, 3, 2 adds two items here and leaves field 2 for the outer
						// loop.
						g = b.FieldNumber;
						do {
							System.Collections.Generic.List<netData.ServerUsersData> n = h;
							d = ProtoBuf.ProtoReader.StartSubItem(b);
							// Each list element is read into a fresh instance, because null is
							// passed, rather than merged into an existing element.
							netData.ServerUsersData o = Read((netData.ServerUsersData) null, b);
							ProtoBuf.ProtoReader.EndSubItem(d, b);
							n.Add(o);
						} while(b.TryReadFieldHeader(g));
					}
				} else {
					if(((object) a) == null) {
						netData.BroadcastRoomInfo l = new netData.BroadcastRoomInfo();
						ProtoBuf.ProtoReader.NoteObject(l, b);
						a = l;
					}
					// Field 2 collects uid strings. It is read as plain strings, one per entry,
					// and the same run-of-equal-headers loop is used as for field 3.
					f = a.uidList;
					if(((object) f) == null) f = new System.Collections.Generic.List<string>();
					g = b.FieldNumber;
					// ReadString consumes one length-delimited string per header, so consecutive
					// field-2 entries are appended in stream order.
					do f.Add(b.ReadString()); while(b.TryReadFieldHeader(g));
				}
			} else {
				if(((object) a) == null) {
					netData.BroadcastRoomInfo i = new netData.BroadcastRoomInfo();
					ProtoBuf.ProtoReader.NoteObject(i, b);
					a = i;
				}
				// The existing info is passed in, so a repeated field 1 merges into the current
				// RoomInfo instead of replacing it.
				netData.RoomInfo j = a.info;
				d = ProtoBuf.ProtoReader.StartSubItem(b);
				netData.RoomInfo k = Read(j, b);
				ProtoBuf.ProtoReader.EndSubItem(d, b);
				e = k;
				// The result is stored only when it is non-null, so a null return leaves the
				// previous info in place.
				if(((object) e) != null) {
					a.info = e;
				}
			}
		}
		// A stream with no fields still returns a new default instance when a was null. Callers
		// therefore get a non-null result in that case.
		if(((object) a) == null) {
			netData.BroadcastRoomInfo q = new netData.BroadcastRoomInfo();
			ProtoBuf.ProtoReader.NoteObject(q, b);
			a = q;
		}
		return a;
	}
	/// <summary>
	/// Writes up to 27 fields. Integers use wire type 0 (varint) and are skipped when zero, except
	/// dan. Booleans are written only when true. Strings and lists are length-delimited, and the
	/// two lists are written as one nested message per element.
	/// </summary>
	private static void Write(netData.CharBaseData a, ProtoBuf.ProtoWriter b) {
		// Only exact CharBaseData instances are accepted, so a subclass instance throws here.
		if((object)((object) a).GetType() != (object) typeof(netData.CharBaseData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.CharBaseData), ((object) a).GetType());
		string h = a.cid;
		// cid and name are skipped only when null, so an empty string is still written as a
		// zero-length field. This differs from iconUrl, sign and teamName.
		if(((object) h) != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 2, b);
			ProtoBuf.ProtoWriter.WriteString(h, b);
		}
		string i = a.name;
		if(((object) i) != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 2, b);
			ProtoBuf.ProtoWriter.WriteString(i, b);
		}
		int j = a.sex;
		if(j != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType) 0, b);
			// WriteInt32 uses plain varint encoding, which is compact for small non-negative
			// values. A negative value takes the maximum varint length.
			ProtoBuf.ProtoWriter.WriteInt32(j, b);
		}
		int k = a.dan;
		// dan treats 1 as its default rather than 0. A dan of 1 is omitted, and on reading the
		// field keeps whatever value the receiving object already holds. A dan of 0 is written
		// explicitly.
		if(k != 1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(k, b);
		}
		int l = a.lv;
		if(l != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(l, b);
		}
		int m = a.score;
		if(m != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(m, b);
		}
		string n = a.iconUrl;
		// iconUrl, like sign and teamName, is skipped when it is null or empty. After a round
		// trip, an empty string becomes whatever value the receiving object already holds.
		if(((object) n) != null && (!(n == ""))) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, (ProtoBuf.WireType) 2, b);
			ProtoBuf.ProtoWriter.WriteString(n, b);
		}
		int o = a.charm;
		if(o != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(o, b);
		}
		string p = a.sign;
		if(((object) p) != null && (!(p == ""))) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, (ProtoBuf.WireType) 2, b);
			ProtoBuf.ProtoWriter.WriteString(p, b);
		}
		int q = a.fansNum;
		if(q != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(q, b);
		}
		int r = a.offTime;
		if(r != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(r, b);
		}
		// Each giveUserData in giveList becomes its own field-12 nested message, and the sub-item
		// token c is shared with the itemList loop below.
		System.Collections.Generic.List<netData.giveUserData> s = a.giveList;
		ProtoBuf.SubItemToken c;
		if(((object) s) != null) {
			System.Collections.Generic.List<netData.giveUserData> d = s;
			foreach(netData.giveUserData t in d) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, (ProtoBuf.WireType) 2, b);
				c = ProtoBuf.ProtoWriter.StartSubItem(t, b);
				Write(t, b);
				ProtoBuf.ProtoWriter.EndSubItem(c, b);
			}
		}
		// itemList follows the same pattern under field 13. A null list and an empty list produce
		// identical output.
		System.Collections.Generic.List<netData.ItemData> u = a.itemList;
		if(((object) u) != null) {
			System.Collections.Generic.List<netData.ItemData> f = u;
			foreach(netData.ItemData v in f) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, (ProtoBuf.WireType) 2, b);
				c = ProtoBuf.ProtoWriter.StartSubItem(v, b);
				Write(v, b);
				ProtoBuf.ProtoWriter.EndSubItem(c, b);
			}
		}
		int w = a.maxLen;
		if(w != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(w, b);
		}
		int x = a.winNum;
		if(x != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(x, b);
		}
		int y = a.killNum;
		if(y != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(y, b);
		}
		int z = a.maxKill;
		if(z != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(z, b);
		}
		int aa = a.maxCombo;
		if(aa != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(aa, b);
		}
		int ab = a.danRank;
		if(ab != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(ab, b);
		}
		int ac = a.maxScore;
		if(ac != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(ac, b);
		}
		int ad = a.maxRank;
		if(ad != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(ad, b);
		}
		int ae = a.region;
		if(ae != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(ae, b);
		}
		string af = a.teamName;
		if(((object) af) != null && (!(af == ""))) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, (ProtoBuf.WireType) 2, b);
			ProtoBuf.ProtoWriter.WriteString(af, b);
		}
		bool ag = a.isConcern;
		// Booleans have a default of false, so false is never written and a reader cannot tell an
		// explicit false from an absent field.
		if(ag) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteBoolean(ag, b);
		}
		bool ah = a.isBlack;
		if(ah) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteBoolean(ah, b);
		}
		int ai = a.regionRank;
		if(ai != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(26, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(ai, b);
		}
		int aj = a.globalRank;
		if(aj != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(27, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(aj, b);
		}
		// Captured unknown fields are appended last, after field 27.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
	}
	/// <summary>
	/// Merges fields 1 to 27 into a, creating a only when a field or the end of the message
	/// requires it. The deep if/else chain tests field numbers in ascending order. Any number
	/// outside 1 to 27 goes to the extension data.
	/// </summary>
	private static netData.CharBaseData Read(netData.CharBaseData a, ProtoBuf.ProtoReader b) {
		int c;
		// The loop ends when ReadFieldHeader returns 0, which is the end of this message or of the
		// enclosing sub-item.
		while((c = b.ReadFieldHeader()) > 0) {
			string d;
			int e;
			if(c != 1) {
				if(c != 2) {
					if(c != 3) {
						if(c != 4) {
							if(c != 5) {
								if(c != 6) {
									if(c != 7) {
										if(c != 8) {
											if(c != 9) {
												if(c != 10) {
													if(c != 11) {
														System.Collections.Generic.List<netData.giveUserData> f;
														ProtoBuf.SubItemToken g;
														if(c != 12) {
															System.Collections.Generic.List<netData.ItemData> h;
															if(c != 13) {
																if(c != 14) {
																	if(c != 15) {
																		if(c != 16) {
																			if(c != 17) {
																				if(c != 18) {
																					if(c != 19) {
																						if(c != 20) {
																							if(c != 21) {
																								if(c != 22) {
																									if(c != 23) {
																										bool i;
																										if(c != 24) {
																											if(c != 25) {
																												if(c != 26) {
																													if(c != 27) {
																														// Unrecognised field numbers are stored as extension
																														// data so that Write can re-emit them unchanged.
																														if(((object) a) == null) {
																															netData.CharBaseData ao = new netData.CharBaseData();
																															ProtoBuf.ProtoReader.NoteObject(ao, b);
																															a = ao;
																														}
																														b.AppendExtensionData((ProtoBuf.IExtensible) a);
																													} else {
																														if(((object) a) == null) {
																															netData.CharBaseData an = new netData.CharBaseData();
																															ProtoBuf.ProtoReader.NoteObject(an, b);
																															a = an;
																														}
																														// The scratch variable e is shared by every integer
																														// branch and by the list branches, which store the
																														// field number in it. Its value matters only within
																														// a single branch.
																														e = b.ReadInt32();
																														a.globalRank = e;
																													}
																												} else {
																													if(((object) a) == null) {
																														netData.CharBaseData am = new netData.CharBaseData();
																														ProtoBuf.ProtoReader.NoteObject(am, b);
																														a = am;
																													}
																													e = b.ReadInt32();
																													a.regionRank = e;
																												}
																											} else {
																												if(((object) a) == null) {
																													netData.CharBaseData al = new netData.CharBaseData();
																													ProtoBuf.ProtoReader.NoteObject(al, b);
																													a = al;
																												}
																												// ReadBoolean decodes the varint that Write produced
																												// for a true value. An explicit false on the wire is
																												// also accepted.
																												i = b.ReadBoolean();
																												a.isBlack = i;
																											}
																										} else {
																											if(((object) a) == null) {
																												netData.CharBaseData ak = new netData.CharBaseData();
																												ProtoBuf.ProtoReader.NoteObject(ak, b);
																												a = ak;
																											}
																											i = b.ReadBoolean();
																											a.isConcern = i;
																										}
																									} else {
																										if(((object) a) == null) {
																											netData.CharBaseData aj = new netData.CharBaseData();
																											ProtoBuf.ProtoReader.NoteObject(aj, b);
																											a = aj;
																										}
																										// A null result leaves the existing teamName
																										// untouched. The same guard is used for cid, name,
																										// iconUrl and sign.
																										d = b.ReadString();
																										if(((object) d) != null) {
																											a.teamName = d;
																										}
																									}
																								} else {
																									if(((object) a) == null) {
																										netData.CharBaseData ai = new netData.CharBaseData();
																										ProtoBuf.ProtoReader.NoteObject(ai, b);
																										a = ai;
																									}
																									e = b.ReadInt32();
																									a.region = e;
																								}
																							} else {
																								if(((object) a) == null) {
																									netData.CharBaseData ah = new netData.CharBaseData();
																									ProtoBuf.ProtoReader.NoteObject(ah, b);
																									a = ah;
																								}
																								e = b.ReadInt32();
																								a.maxRank = e;
																							}
																						} else {
																							if(((object) a) == null) {
																								netData.CharBaseData ag = new netData.CharBaseData();
																								ProtoBuf.ProtoReader.NoteObject(ag, b);
																								a = ag;
																							}
																							e = b.ReadInt32();
																							a.maxScore = e;
																						}
																					} else {
																						if(((object) a) == null) {
																							netData.CharBaseData af = new netData.CharBaseData();
																							ProtoBuf.ProtoReader.NoteObject(af, b);
																							a = af;
																						}
																						e = b.ReadInt32();
																						a.danRank = e;
																					}
																				} else {
																					if(((object) a) == null) {
																						netData.CharBaseData ae = new netData.CharBaseData();
																						ProtoBuf.ProtoReader.NoteObject(ae, b);
																						a = ae;
																					}
																					e = b.ReadInt32();
																					a.maxCombo = e;
																				}
																			} else {
																				if(((object) a) == null) {
																					netData.CharBaseData ad = new netData.CharBaseData();
																					ProtoBuf.ProtoReader.NoteObject(ad, b);
																					a = ad;
																				}
																				e = b.ReadInt32();
																				a.maxKill = e;
																			}
																		} else {
																			if(((object) a) == null) {
																				netData.CharBaseData ac = new netData.CharBaseData();
																				ProtoBuf.ProtoReader.NoteObject(ac, b);
																				a = ac;
																			}
																			e = b.ReadInt32();
																			a.killNum = e;
																		}
																	} else {
																		if(((object) a) == null) {
																			netData.CharBaseData ab = new netData.CharBaseData();
																			ProtoBuf.ProtoReader.NoteObject(ab, b);
																			a = ab;
																		}
																		e = b.ReadInt32();
																		a.winNum = e;
																	}
																} else {
																	if(((object) a) == null) {
																		netData.CharBaseData aa = new netData.CharBaseData();
																		ProtoBuf.ProtoReader.NoteObject(aa, b);
																		a = aa;
																	}
																	e = b.ReadInt32();
																	a.maxLen = e;
																}
															} else {
																if(((object) a) == null) {
																	netData.CharBaseData x = new netData.CharBaseData();
																	ProtoBuf.ProtoReader.NoteObject(x, b);
																	a = x;
																}
																// itemList entries are read one nested ItemData at a
																// time. The field number kept in e lets
																// TryReadFieldHeader continue only while the next
																// header is still field 13.
																h = a.itemList;
																if(((object) h) == null) h = new System.Collections.Generic.List<netData.ItemData>();
																e = b.FieldNumber;
																do {
																	System.Collections.Generic.List<netData.ItemData> y = h;
																	g = ProtoBuf.ProtoReader.StartSubItem(b);
																	// Passing null makes each element a fresh ItemData
																	// instead of merging into an earlier one.
																	netData.ItemData z = Read((netData.ItemData) null, b);
																	ProtoBuf.ProtoReader.EndSubItem(g, b);
																	y.Add(z);
																} while(b.TryReadFieldHeader(e));
															}
														} else {
															if(((object) a) == null) {
																netData.CharBaseData x = new netData.CharBaseData();
																ProtoBuf.ProtoReader.NoteObject(x, b);
																a = x;
															}
															f = a.giveList;
															if(((object) f) == null) f = new System.Collections.Generic.List<netData.giveUserData>();
															// giveList uses the same run-reading loop under
															// field 12. An interleaved stream such as 12, 13, 12
															// enters this branch twice, adding one element each
															// time.
															e = b.FieldNumber;
															do {
																System.Collections.Generic.List<netData.giveUserData> v = f;
																g = ProtoBuf.ProtoReader.StartSubItem(b);
																netData.giveUserData w = Read((netData.giveUserData) null, b);
																ProtoBuf.ProtoReader.EndSubItem(g, b);
																v.Add(w);
															} while(b.TryReadFieldHeader(e));
														}
													} else {
														if(((object) a) == null) {
															netData.CharBaseData u = new netData.CharBaseData();
															ProtoBuf.ProtoReader.NoteObject(u, b);
															a = u;
														}
														e = b.ReadInt32();
														a.offTime = e;
													}
												} else {
													if(((object) a) == null) {
														netData.CharBaseData t = new netData.CharBaseData();
														ProtoBuf.ProtoReader.NoteObject(t, b);
														a = t;
													}
													e = b.ReadInt32();
													a.fansNum = e;
												}
											} else {
												if(((object) a) == null) {
													netData.CharBaseData s = new netData.CharBaseData();
													ProtoBuf.ProtoReader.NoteObject(s, b);
													a = s;
												}
												d = b.ReadString();
												if(((object) d) != null) {
													a.sign = d;
												}
											}
										} else {
											if(((object) a) == null) {
												netData.CharBaseData r = new netData.CharBaseData();
												ProtoBuf.ProtoReader.NoteObject(r, b);
												a = r;
											}
											e = b.ReadInt32();
											a.charm = e;
										}
									} else {
										if(((object) a) == null) {
											netData.CharBaseData q = new netData.CharBaseData();
											ProtoBuf.ProtoReader.NoteObject(q, b);
											a = q;
										}
										d = b.ReadString();
										if(((object) d) != null) {
											a.iconUrl = d;
										}
									}
								} else {
									if(((object) a) == null) {
										netData.CharBaseData p = new netData.CharBaseData();
										ProtoBuf.ProtoReader.NoteObject(p, b);
										a = p;
									}
									e = b.ReadInt32();
									a.score = e;
								}
							} else {
								if(((object) a) == null) {
									netData.CharBaseData o = new netData.CharBaseData();
									ProtoBuf.ProtoReader.NoteObject(o, b);
									a = o;
								}
								e = b.ReadInt32();
								a.lv = e;
							}
						} else {
							if(((object) a) == null) {
								netData.CharBaseData n = new netData.CharBaseData();
								ProtoBuf.ProtoReader.NoteObject(n, b);
								a = n;
							}
							// Unlike Write, Read has no special case for 1: any dan value present
							// on the wire, including 1, is assigned as read.
							e = b.ReadInt32();
							a.dan = e;
						}
					} else {
						if(((object) a) == null) {
							netData.CharBaseData m = new netData.CharBaseData();
							ProtoBuf.ProtoReader.NoteObject(m, b);
							a = m;
						}
						e = b.ReadInt32();
						a.sex = e;
					}
				} else {
					if(((object) a) == null) {
						netData.CharBaseData l = new netData.CharBaseData();
						ProtoBuf.ProtoReader.NoteObject(l, b);
						a = l;
					}
					d = b.ReadString();
					if(((object) d) != null) {
						a.name = d;
					}
				}
			} else {
				if(((object) a) == null) {
					netData.CharBaseData k = new netData.CharBaseData();
					ProtoBuf.ProtoReader.NoteObject(k, b);
					a = k;
				}
				d = b.ReadString();
				if(((object) d) != null) {
					a.cid = d;
				}
			}
		}
		// An empty message still yields a fresh CharBaseData when a was null, so the method never
		// returns null in that case.
		if(((object) a) == null) {
			netData.CharBaseData ap = new netData.CharBaseData();
			ProtoBuf.ProtoReader.NoteObject(ap, b);
			a = ap;
		}
		return a;
	}
	/// <summary>
	/// Writes the 13 fields in order: 12 integers as varints that are skipped when zero, and isOpen
	/// as field 3 only when true. Extension data follows.
	/// </summary>
	private static void Write(netData.CharDanData a, ProtoBuf.ProtoWriter b) {
		if((object)((object) a).GetType() != (object) typeof(netData.CharDanData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(netData.CharDanData), ((object) a).GetType());
		int c = a.year;
		if(c != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(c, b);
		}
		int d = a.order;
		if(d != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(d, b);
		}
		// isOpen is emitted only when true, so a reader cannot tell false from an absent field.
		bool e = a.isOpen;
		if(e) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteBoolean(e, b);
		}
		int f = a.succNum;
		if(f != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(f, b);
		}
		int g = a.failNum;
		if(g != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(g, b);
		}
		int h = a.winNum;
		if(h != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(h, b);
		}
		int i = a.killNum;
		if(i != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(i, b);
		}
		int j = a.comboNum;
		if(j != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(j, b);
		}
		int k = a.maxLen;
		if(k != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(k, b);
		}
		int l = a.score;
		if(l != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(l, b);
		}
		int m = a.joinNum;
		if(m != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(m, b);
		}
		int n = a.joinAward;
		if(n != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(n, b);
		}
		int o = a.winAward;
		if(o != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, (ProtoBuf.WireType) 0, b);
			ProtoBuf.ProtoWriter.WriteInt32(o, b);
		}
		// Unknown fields captured on an earlier read are appended after field 13.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
	}
	/// <summary>
	/// Merges fields 1 to 13 into a, creating it lazily the first time a field arrives. Integer
	/// fields are read with ReadInt32 and field 3 with ReadBoolean. Anything else is kept as
	/// extension data.
	/// </summary>
	private static netData.CharDanData Read(netData.CharDanData a, ProtoBuf.ProtoReader b) {
		int c;
		while((c = b.ReadFieldHeader()) > 0) {
			int d;
			bool e;
			if(c != 1) {
				if(c != 2) {
					if(c != 3) {
						if(c != 4) {
							if(c != 5) {
								if(c != 6) {
									if(c != 7) {
										if(c != 8) {
											if(c != 9) {
												if(c != 10) {
													if(c != 11) {
														if(c != 12) {
															if(c != 13) {
																if(((object) a) == null) {
																	netData.CharDanData s = new netData.CharDanData();
																	ProtoBuf.ProtoReader.NoteObject(s, b);
																	a = s;
																}
																// Field numbers above 13 land here and are preserved
																// for re-emission by Write.
																b.AppendExtensionData((ProtoBuf.IExtensible) a);
															} else {
																if(((object) a) == null) {
																	netData.CharDanData r = new netData.CharDanData();
																	ProtoBuf.ProtoReader.NoteObject(r, b);
																	a = r;
																}
																d = b.ReadInt32();
																a.winAward = d;
															}
														} else {
															if(((object) a) == null) {
																netData.CharDanData q = new netData.CharDanData();
																ProtoBuf.ProtoReader.NoteObject(q, b);
																a = q;
															}
															d = b.ReadInt32();
															a.joinAward = d;
														}
													} else {
														if(((object) a) == null) {
															netData.CharDanData p = new netData.CharDanData();
															ProtoBuf.ProtoReader.NoteObject(p, b);
															a = p;
														}
														d = b.ReadInt32();
														a.joinNum = d;
													}
												} else {
													if(((object) a) == null) {
														netData.CharDanData o = new netData.CharDanData();
														ProtoBuf.ProtoReader.NoteObject(o, b);
														a = o;
													}
													d = b.ReadInt32();
													a.score = d;
												}
											} else {
												if(((object) a) == null) {
													netData.CharDanData n = new netData.CharDanData();
													ProtoBuf.ProtoReader.NoteObject(n, b);
													a = n;
												}
												d = b.ReadInt32();
												a.maxLen = d;
											}
										} else {
											if(((object) a) == null) {
												netData.CharDanData m = new netData.CharDanData();
												ProtoBuf.ProtoReader.NoteObject(m, b);
												a = m;
											}
											d = b.ReadInt32();
											a.comboNum = d;
										}
									} else {
										if(((object) a) == null) {
											netData.CharDanData l = new netData.CharDanData();
											ProtoBuf.ProtoReader.NoteObject(l, b);
											a = l;
										}
										d = b.ReadInt32();
										a.killNum = d;
									}
								} else {
									if(((object) a) == null) {
										netData.CharDanData k = new netData.CharDanData();
										ProtoBuf.ProtoReader.NoteObject(k, b);
										a = k;
									}
									d = b.ReadInt32();
									a.winNum = d;
								}
							} else {
								if(((object) a) == null) {
									netData.CharDanData j = new netData.CharDanData();
									ProtoBuf.ProtoReader.NoteObject(j, b);
									a = j;
								}
								d = b.ReadInt32();
								a.failNum = d;
							}
						} else {
							if(((object) a) == null) {
								netData.CharDanData i = new netData.CharDanData();
								ProtoBuf.ProtoReader.NoteObject(i, b);
								a = i;
							}
							d = b.ReadInt32();
							a.succNum = d;
						}
					} else {
						if(((object) a) == null) {
							netData.CharDanData h = new netData.CharDanData();
							ProtoBuf.ProtoReader.NoteObject(h, b);
							a = h;
						}
						// Only field 3 is boolean, and the shared scratch variable e exists just
						// for this branch.
						e = b.ReadBoolean();
						a.isOpen = e;
					}
				} else {
					if(((object) a) == null) {
						netData.CharDanData g = new netData.CharDanData();
						ProtoBuf.ProtoReader.NoteObject(g, b);
						a = g;
					}
					d = b.ReadInt32();
					a.order = d;
				}
			} else {
				if(((object) a) == null) {
					netData.CharDanData f = new netData.CharDanData();
					ProtoBuf.ProtoReader.NoteObject(f, b);
					a = f;
				}
				d = b.ReadInt32();
				a.year = d;
			}
		}
		// With no fields in the stream and a null input, a default CharDanData is created so the
		// caller receives an object rather than null.
		if(((object) a) == null) {
			netData.CharDanData t = new netData.CharDanData();
			ProtoBuf.ProtoReader.NoteObject(t, b);
			a = t;
		}
		return a;
	}
}
