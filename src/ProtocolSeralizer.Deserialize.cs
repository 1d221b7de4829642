/*
 * Turns a numeric type key into a typed protobuf-net read for one of the message classes in the
 * netData namespace. The class extends protobuf-net's TypeModel and overrides its Deserialize
 * hook, so the runtime passes in a key, an existing instance or null, and the ProtoReader holding
 * the data. A switch maps each key from 0 to 108 to one netData type, casts the incoming object to
 * that type and returns whatever the matching Read overload returns. Keys outside that range give
 * null instead of an exception.
 */
using netData;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;

    public sealed partial class ProtocolSeralizer : TypeModel
    {
		/// <summary>
		/// The TypeModel base calls this during deserialization. The key selects the message type,
		/// value is the object to fill and may be null, and source is the reader that the chosen
		/// Read consumes. The object returned is what the caller gets back as the deserialized
		/// instance.
		/// </summary>
		protected override object Deserialize(int key, object value, ProtoReader source)
	{
		// The key is a plain index into a fixed table of 109 types, so each number must stay bound
		// to the same type. Renumbering a case changes which class the data under that key is read
		// as.
		switch (key) {
			// Unknown keys, meaning negative ones or 109 and above, land here and produce null
			// without touching source, so nothing is read from the stream for them.
			default: return null;
 			// Each case casts value before the call. A null value passes the cast as a null
 			// reference, while an object of any other type throws InvalidCastException. The static
 			// type given by the cast also picks the Read overload at compile time, so key 0 always
 			// reads through the AccRegisterData overload.
 			case 0: return Read((netData.AccRegisterData) value, source);
			case 1: return Read((netData.ActivityData) value, source);
			case 2: return Read((netData.ActivitysData) value, source);
			case 3: return Read((netData.AddItemsData) value, source);
			case 4: return Read((netData.AddMailData) value, source);
			case 5: return Read((netData.AddMailsData) value, source);
			case 6: return Read((netData.AddSociasData) value, source);
			case 7: return Read((netData.ApcAdminData) value, source);
			case 8: return Read((netData.ApcData) value, source);
			case 9: return Read((netData.AwardData) value, source);
			case 10: return Read((netData.AwardListData) value, source);
			case 11: return Read((netData.BattleCharData) value, source);
			case 12: return Read((netData.BattleData) value, source);
			case 13: return Read((netData.BattleEndCharData) value, source);
			case 14: return Read((netData.BattleEndCharsData) value, source);
			case 15: return Read((netData.BattleInviteChar) value, source);
			case 16: return Read((netData.BattleInviteChars) value, source);
			case 17: return Read((netData.BattleReturnData) value, source);
			case 18: return Read((netData.BattleRoomData) value, source);
			case 19: return Read((netData.BattleRoomsData) value, source);
			case 20: return Read((netData.BindAccData) value, source);
			case 21: return Read((netData.BindMobileData) value, source);
			case 22: return Read((netData.BoolData) value, source);
			case 23: return Read((netData.BroadcastRoomInfo) value, source);
			case 24: return Read((netData.CharBaseData) value, source);
			case 25: return Read((netData.CharDanData) value, source);
			case 26: return Read((netData.CharInitData) value, source);
			// Cases follow the alphabetical order of the type names, ignoring letter case, which
			// is why giveUserData sits between GiveData and GiveUserData. Keeping that order makes
			// it easy to find a key when checking or adding a type.
			case 27: return Read((netData.ChatData) value, source);
			// giveUserData here and GiveUserData at key 42 are two distinct types because C# names
			// are case-sensitive. Only the key separates them, so swapping 41 and 42 would read
			// each message as the other.
			case 28: return Read((netData.ChatRoomData) value, source);
			case 29: return Read((netData.ChatRoomsData) value, source);
			case 30: return Read((netData.CreateParamsData) value, source);
			case 31: return Read((netData.DoubleIntData) value, source);
			case 32: return Read((netData.DoubleLongData) value, source);
			case 33: return Read((netData.DoubleStringData) value, source);
			case 34: return Read((netData.EnemyData) value, source);
			case 35: return Read((netData.EnterRoomData) value, source);
			case 36: return Read((netData.EquipData) value, source);
			case 37: return Read((netData.FloatData) value, source);
			case 38: return Read((netData.FoodData) value, source);
			case 39: return Read((netData.FoodsData) value, source);
			case 40: return Read((netData.GiveData) value, source);
			case 41: return Read((netData.giveUserData) value, source);
			case 42: return Read((netData.GiveUserData) value, source);
			case 43: return Read((netData.GiveUsersData) value, source);
			case 44: return Read((netData.HeartData) value, source);
			case 45: return Read((netData.IntData) value, source);
			case 46: return Read((netData.IntListData) value, source);
			case 47: return Read((netData.IntoGameBattleRoome) value, source);
			case 48: return Read((netData.InviteData) value, source);
			case 49: return Read((netData.InviteInfo) value, source);
			case 50: return Read((netData.IosFuncData) value, source);
			case 51: return Read((netData.ItemData) value, source);
			case 52: return Read((netData.ItemsData) value, source);
			case 53: return Read((netData.JoinTeamSuccInfo) value, source);
			case 54: return Read((netData.LocalBattleData) value, source);
			case 55: return Read((netData.LocalEnemyData) value, source);
			case 56: return Read((netData.LoginParamsData) value, source);
			case 57: return Read((netData.LoginPspParamsData) value, source);
			case 58: return Read((netData.LongData) value, source);
			case 59: return Read((netData.LongDatas) value, source);
			case 60: return Read((netData.LongIntData) value, source);
			case 61: return Read((netData.MailData) value, source);
			case 62: return Read((netData.MailsData) value, source);
			case 63: return Read((netData.MapPointData) value, source);
			case 64: return Read((netData.MobileParamsData) value, source);
			case 65: return Read((netData.OpenRoomData) value, source);
			case 66: return Read((netData.OutRoomData) value, source);
			case 67: return Read((netData.OverEnemyInfoData) value, source);
			case 68: return Read((netData.OverInfoData) value, source);
			case 69: return Read((netData.PhotoData) value, source);
			case 70: return Read((netData.PhotosData) value, source);
			case 71: return Read((netData.PhotoStateData) value, source);
			case 72: return Read((netData.PspParamsData) value, source);
			case 73: return Read((netData.QuickParamsData) value, source);
			case 74: return Read((netData.RankData) value, source);
			case 75: return Read((netData.RankParams) value, source);
			case 76: return Read((netData.RanksData) value, source);
			case 77: return Read((netData.ReqData) value, source);
			case 78: return Read((netData.RobotData) value, source);
			case 79: return Read((netData.RoomCharInfoData) value, source);
			case 80: return Read((netData.RoomData) value, source);
			case 81: return Read((netData.RoomInfo) value, source);
			case 82: return Read((netData.ServerConnData) value, source);
			case 83: return Read((netData.ServerIpData) value, source);
			case 84: return Read((netData.ServerUserList) value, source);
			case 85: return Read((netData.ServerUsersData) value, source);
			case 86: return Read((netData.ShareData) value, source);
			case 87: return Read((netData.SignsData) value, source);
			case 88: return Read((netData.SingleCharsData) value, source);
			case 89: return Read((netData.SkinsData) value, source);
			case 90: return Read((netData.SmsRegisterData) value, source);
			case 91: return Read((netData.SnakeData) value, source);
			case 92: return Read((netData.SnakeMoveData) value, source);
			case 93: return Read((netData.SnakeRankData) value, source);
			case 94: return Read((netData.SnakesMoveData) value, source);
			case 95: return Read((netData.SnakesRankData) value, source);
			case 96: return Read((netData.SociaData) value, source);
			case 97: return Read((netData.SocialOperate) value, source);
			case 98: return Read((netData.StoreData) value, source);
			case 99: return Read((netData.StoreDatas) value, source);
			case 100: return Read((netData.StringData) value, source);
			case 101: return Read((netData.StringListData) value, source);
			case 102: return Read((netData.TeamRoomData) value, source);
			case 103: return Read((netData.UpCharData) value, source);
			case 104: return Read((netData.UseItemData) value, source);
			case 105: return Read((netData.UserData) value, source);
			case 106: return Read((netData.UserPhotosData) value, source);
			case 107: return Read((netData.UserPosition) value, source);
			// Key 108 is the upper bound of the table. A type given a key with no case here ends
			// in the default branch and deserializes to null.
			case 108: return Read((netData.UsersData) value, source);
			
		}
	}
        
    }
