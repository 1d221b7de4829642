/*
 * Sends battle requests and applies the server's battle replies to the shared BattleData
 * singleton. Enter and watch requests go over GameNet. Their replies store the battle server
 * address, UDP port and user sign, then switch to the GameBattle state, and later requests go over
 * BattleNet using that sign. The start or onlooker reply tears down any previous battle objects,
 * refills BattleData from the room data and the battlefield table, starts the battle and opens the
 * UDP socket. After that, sync, view, death, revive and result messages keep three parallel
 * structures up to date: per-id net data, the in-view id lists and the live snake and food
 * objects.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using netData;

public class BattleNetLogic : BaseNetLogic 
{  
	public BattleNetLogic()
	{
	}
	
	/// <summary>
	/// Each handler is registered with the payload type the dispatcher should produce for its key.
	/// In each AddNetMsgMap call, the first argument is a name passed to Send below and the second
	/// is a reply key registered above.
	/// </summary>
	protected override void OnLoad()
	{
		NetMessageDispatcher.Instance.RegisterMsgHandler<ServerIpData>("cbWatchBattle", OnWatchBattleResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<ServerIpData>("cbEnterBattle", OnEnterBattleResp);
		// Both "s" and "o" go to OnStartBattleResp, so a player start and an onlooker start
		// initialise the battle the same way.
		NetMessageDispatcher.Instance.RegisterMsgHandler<RoomData>("s", OnStartBattleResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<RoomData>("o", OnStartBattleResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbExitBattle", OnExitBattleResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("h", OnBattleHeartResp);	
		NetMessageDispatcher.Instance.RegisterMsgHandler<SnakesMoveData>("p", OnSnakeSynResp);		
		NetMessageDispatcher.Instance.RegisterMsgHandler<SnakesMoveData>("v", OnSnakeViewResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("d", OnSnakeDeadResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<SnakesRankData>("r", OnBattleRankResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("k", OnBattleKillResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("c", OnBattleKilledResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<SnakeData>("l", OnBattleReviveResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<OverInfoData>("e", OnBattleOverResp);	
		NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbUdpPort", OnGetUdpPortResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("a", OnAddOnlookersResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbBKick", OnKickResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<SnakeData>("cbSnakeInfo", OnSnakeDataResp);

		NetMessageDispatcher.Instance.AddNetMsgMap("watchBattle", "cbWatchBattle");
		NetMessageDispatcher.Instance.AddNetMsgMap("enterBattle", "cbEnterBattle");
		NetMessageDispatcher.Instance.AddNetMsgMap("startBattle", "s");
		NetMessageDispatcher.Instance.AddNetMsgMap("onlookersBattle", "o");
		NetMessageDispatcher.Instance.AddNetMsgMap("reviveSnake", "l");
		NetMessageDispatcher.Instance.AddNetMsgMap("exitBattle", "cbExitBattle");
	}
	
	////////////////////////////////request/////////////////////////////////////////	
	
	public void ReqWatchBattle(string uid)
	{
		// Sent over GameNet rather than BattleNet because the battle server address is only filled
		// in by the reply handler, OnWatchBattleResp.
		StringData data = new StringData();
		data.data = uid;
		NetworkManager.Instance.GameNet.Send("watchBattle", data);
	}
	
	public void ReqEnterBattle(string uid)
	{
		StringData data = new StringData();
		data.data = uid;
		NetworkManager.Instance.GameNet.Send("enterBattle", data);
	}
	
	public void ReqOnlookerBattle()
	{
		// The sign was stored by GamePlayer.SetBattleUserSign in the enter or watch reply, so this
		// must run after one of those replies.
		StringData data = new StringData();
		data.data = GamePlayer.BattleUserSign;
		NetworkManager.Instance.BattleNet.Send("onlookersBattle", data);
	}
	
	public void ReqStartBattle()
	{
		StringData data = new StringData();
		data.data = GamePlayer.BattleUserSign;
		NetworkManager.Instance.BattleNet.Send("startBattle", data);
	}
	
	public void ReqExitBattle()
	{
		// The payload carries only 0. The cbExitBattle reply is what ends the battle, in
		// OnExitBattleResp.
		IntData data = new IntData();
		data.data = 0;
		NetworkManager.Instance.BattleNet.Send("exitBattle", data);
	}
	
	public void ReqBattleHeart()
	{		
		// Records the send time in milliseconds. OnBattleHeartResp subtracts it from the reply
		// time, so a send at 12000 ms and a reply at 12085 ms give nDelaytime 85.
		BattleData.Instance().nLastServerTickTime = (int)(Time.realtimeSinceStartup * 1000);
		IntData data = new IntData();
		data.data = 0;
		NetworkManager.Instance.BattleNet.Send("heart", data);
	}
	
	public void ReqSnakeMoveTo(float angle)
	{
		// A watcher has no snake to steer, so move, accelerate and revive requests are dropped
		// while IsWatching is true.
		if(CommonDefine.IsWatching)
			return;
		FloatData data = new FloatData();
		data.data = angle;
		NetworkManager.Instance.BattleNet.Send("moveTo", data);
	}

	public void ReqSnakeSpeedUp(bool press)
	{
		if(CommonDefine.IsWatching)
			return;
		BoolData data = new BoolData();
		data.data = press;
		NetworkManager.Instance.BattleNet.Send("moveAccel", data);
	}

	public void ReqSnakeData(int snakeId)
	{
		// The key is the battleId set by OnStartBattleResp. The cbSnakeInfo reply is stored by
		// OnSnakeDataResp.
		DoubleLongData data = new DoubleLongData();
		data.key = BattleData.Instance().battleId;
		data.value = snakeId;
		NetworkManager.Instance.BattleNet.Send("snakeInfo", data);
	}
	
	public void ReqReviveSnake()
	{
		if(CommonDefine.IsWatching)
			return;
		IntData data = new IntData();
		data.data = 0;
		NetworkManager.Instance.BattleNet.Send("reviveSnake", data);
	}	
	////////////////////////////////respones/////////////////////////////////////////		
	private void OnKickResp(object netMsgObj)
	{
		StringData data = netMsgObj as StringData;
		if(data != null)
		{
			// The payload is an error code, turned into display text. KickBattle is passed as the
			// popup's callback and ends the battle.
			string text = DataManager.Instance.ErrorCodeDescContainer.GetContent(data.data);
			PopUIManager.Instance.ShowMode(text, KickBattle);			
		}
	}
	void KickBattle(params object[] args)
	{
		GameMain.Instance.GetGameState<GameBattle>().EndBattle();	
	}

	private void OnSnakeDataResp(object netMsgObj)
	{
		SnakeData data = netMsgObj as SnakeData;
		if(data != null)
		{
			// Inserts the data or overwrites netData on the existing entry. Only data is touched
			// here; no snake object is created.
			if(!BattleData.Instance ().kOtherSnakeDatas.ContainsKey(data.id))
				BattleData.Instance ().kOtherSnakeDatas.Add(data.id, new BattleData.SnakeNetData(data));
			else 
				BattleData.Instance ().kOtherSnakeDatas[data.id].netData = data;
		}
	}
		
	private void OnAddOnlookersResp(object netMsgObj)
	{
		IntData data = netMsgObj as IntData;
		if(data != null)
		{
			// The server sends the total count, so it replaces the stored value instead of being
			// added to it.
			BattleData.Instance().lookers = data.data;
			LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Add_Onlooker);
		}
	}	
		
	private void OnWatchBattleResp(object netMsgObj)
	{
		ServerIpData data = netMsgObj as ServerIpData;
		if(data != null)
		{
			// The watch and enter replies differ only in the IsWatching flag and the "|" check
			// that the enter reply also makes.
			CommonDefine.Server_BATTLE_ADRESS.ip = data.ip;
			CommonDefine.Server_BATTLE_ADRESS.port = data.port;
			CommonDefine.Server_BATTLE_ADRESS.url = data.url;	
			CommonDefine.Server_BATTLE_UDP_Port = data.udp;
			CommonDefine.IsWatching = true;
			GamePlayer.SetBattleUserSign(data.sign);
			GameMain.Instance.EnterGameState<GameBattle>();		
		}
	}	
		
	private void OnEnterBattleResp(object netMsgObj)
	{		
		ServerIpData data = netMsgObj as ServerIpData;
		if(data != null)
		{		
			// A sign containing "|" raises RevertStartGame before the same address and state setup
			// runs.
			int index = data.sign.IndexOf("|");
			if( index > -1)
			{
				LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.RevertStartGame);				
			}
			CommonDefine.Server_BATTLE_ADRESS.ip = data.ip;
			CommonDefine.Server_BATTLE_ADRESS.port = data.port;	
			CommonDefine.Server_BATTLE_ADRESS.url = data.url;	
			CommonDefine.Server_BATTLE_UDP_Port = data.udp;
			CommonDefine.IsWatching = false;			
			GamePlayer.SetBattleUserSign(data.sign);
			GameMain.Instance.EnterGameState<GameBattle>();		
		}
	}	
	
	private void OnStartBattleResp(object netMsgObj)
	{
		RoomData data = netMsgObj as RoomData;
		if(data != null)
		{
			// Tears down the previous battle. Each object is disposed before its dictionary is
			// cleared, because Clear only drops the references.
			if(BattleData.Instance().kCurrentSnake != null)
			{
				BattleData.Instance().kCurrentSnake.Dispose();	
				BattleData.Instance().kCurrentSnake = null;
			}
			
			// Uses the value-collection enumerator directly. The dictionary is not changed inside
			// the loop; Clear runs only after it finishes.
			Dictionary<int, SnakeNet>.ValueCollection.Enumerator iter = BattleData.Instance().kOtherSnakes.Values.GetEnumerator();
			while(iter.MoveNext())
			{
				iter.Current.Dispose();
			}
			BattleData.Instance().kOtherSnakes.Clear();	

			
			Dictionary<int, FoodNet>.ValueCollection.Enumerator iter1 = BattleData.Instance().kFoods.Values.GetEnumerator();
			while(iter1.MoveNext())
			{
				iter1.Current.Dispose();
			}
			BattleData.Instance().kFoods.Clear();	
			

			BattleData.Instance ().ResetData();
			
			// A food id is stored and marked in view once, but totalAddFoodCount rises for every
			// list entry, so ids 5, 5 give one entry and +2.
			for(int i = 0; i < data.foodList.Count; ++i)
			{
				int foodId = data.foodList[i].id;
				if(!BattleData.Instance().kFoodDatas.ContainsKey(foodId))	
				{
					BattleData.Instance().kFoodDatas.Add(foodId, data.foodList[i]);	
				}
				if(!BattleData.Instance().kFoodIdInView.Contains(foodId))
				{
					BattleData.Instance().kFoodIdInView.Add(foodId);
				}
				++BattleData.Instance().totalAddFoodCount;
			}	
			
			// The own snake gets fresh data, and bCurrentSnakeInit is reset, as the revive reply
			// also does.
			BattleData.Instance().kCurrentSnakeData = new BattleData.SnakeNetData(data.mySnake);
			BattleData.Instance().bCurrentSnakeInit = false;
			
			for(int i = 0; i < data.snakeList.Count; ++i)
			{
				int snakeId = data.snakeList[i].id;
				// An existing data entry for the id is kept, not replaced by the room's copy.
				if(!BattleData.Instance().kOtherSnakeDatas.ContainsKey(snakeId))	
				{
					BattleData.Instance().kOtherSnakeDatas.Add(snakeId, new BattleData.SnakeNetData(data.snakeList[i]));	
				}	
				if(!BattleData.Instance().kOtherSnakeIdInView.Contains(snakeId))
				{
					BattleData.Instance().kOtherSnakeIdInView.Add(snakeId);
				}
			}
				
			BattleData.Instance().battleTempId = data.tempId;
			BattleData.Instance().battleId = data.id;
			BattleData.Instance().battleTeamId = data.teamId;
			// Each field does its own GetData lookup keyed by battleTempId, so battleTempId must
			// be assigned first, as it is above.
			BattleData.Instance().timeMode = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_timeMode;
			BattleData.Instance().teamLengthMax = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_parameter;
			
			BattleData.Instance().battleHigth = (float)DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_mapLength;
			BattleData.Instance().battleWidth = (float)DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_mapWidth;
			BattleData.Instance().foodIndexMin = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_foodMin;
			BattleData.Instance().foodIndexMax = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_foodMax;
			BattleData.Instance().bk = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_map;
			BattleData.Instance().music = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_music;
			BattleData.Instance().battleUIType = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId).m_type;
			// timeLeft and gameStart both start from overTime, and startTime records the local
			// clock at that moment.
			BattleData.Instance().timeLeft = data.overTime;
			BattleData.Instance().gameStart = data.overTime;
			BattleData.Instance().startTime = Time.realtimeSinceStartup;
			// Runs only after BattleData is filled. The UDP socket uses the IP and UDP port stored
			// by the enter or watch reply.
			GameMain.Instance.GetGameState<GameBattle>().StartBattleMain();
			AudioManager.Instance.PlayMusic(BattleData.Instance().music);
			NetworkManager.Instance.BattleNet.InitUDPSocket(CommonDefine.Server_BATTLE_ADRESS.ip, GamePlayer.Instance.Uid, CommonDefine.Server_BATTLE_UDP_Port);
		}
	}
	
	private void OnGetUdpPortResp(object netMsgObj)
	{
		IntData data = netMsgObj as IntData;
		if(data != null)
		{
			// The UDP port reply is only logged; the socket uses the port from the enter or watch
			// reply.
			Debug.Log(data.data);
		}
	}
	
	private void OnExitBattleResp(object netMsgObj)
	{
		IntData data = netMsgObj as IntData;
		if(data != null)
		{
			GameMain.Instance.GetGameState<GameBattle>().EndBattle();		
		}
	}
	
	private void OnBattleHeartResp(object netMsgObj)
	{
		IntData data = netMsgObj as IntData;
		if(data != null)
		{
			BattleData.Instance().nDelaytime = (int)(Time.realtimeSinceStartup * 1000) - BattleData.Instance().nLastServerTickTime;
		}
	}

	
	private void OnSnakeSynResp(object netMsgObj)
	{
		SnakesMoveData data = netMsgObj as SnakesMoveData;
		// Applies only packets newer than the last one. With synId 40, packet 41 is applied and a
		// later 39 or 41 is ignored.
		if(data != null && data.serialId > BattleData.Instance().synId)
		{			
			BattleData.Instance().synId = data.serialId;
			for(int i = 0; i < data.list.Count; ++i)
			{				
				SnakeMoveData motion = data.list[i];
				
				// With no own snake yet, every entry is skipped even though synId has already
				// advanced to this packet.
				if(BattleData.Instance().kCurrentSnake == null)
				{
					continue;
				}
				
				if(motion.id == BattleData.Instance().kCurrentSnake.GetUid())//current snake path
				{
					BattleData.Instance().kCurrentSnake.SetSnakeMoveData(motion);	
				}
				else if(BattleData.Instance().kOtherSnakes.ContainsKey(motion.id))//snake already in view, refresh direction(sync point)
				{			
					BattleData.Instance().kOtherSnakes[motion.id].SetSnakeMoveData(motion);
				}
				else //snake not in view , need snake data (hold path)
				{
					// An unknown snake is marked in view, and its data is requested at most once a
					// second per id. A first sighting stores 0, so the request goes out at once.
					// With a request at 10.2 s, a move at 10.9 s sends nothing and one at 11.3 s
					// sends again.
					if(!BattleData.Instance().kOtherSnakeIdInView.Contains(motion.id))
					{
						BattleData.Instance().kOtherSnakeIdInView.Add(motion.id);
					}
					float timeO = 0;
					if(BattleData.Instance().kOtherSnakeDataReq.ContainsKey(motion.id))
						timeO = BattleData.Instance().kOtherSnakeDataReq[motion.id];
					else 
						BattleData.Instance().kOtherSnakeDataReq.Add(motion.id, 0);
					
					if((Time.realtimeSinceStartup - timeO) > 1.0f)
					{
						BattleData.Instance().kOtherSnakeDataReq[motion.id] = Time.realtimeSinceStartup;
						NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqSnakeData(motion.id);
					}
				}			
			}
		}		
	}
	
	private void OnSnakeViewResp(object netMsgObj)
	{
		SnakesMoveData data = netMsgObj as SnakesMoveData;
		if(data != null)
		{
			// Removals run before additions, so an id in both the remove and add lists of one
			// message ends up in view.
			for(int i = 0; i < data.removeFoods.Count; ++i)
			{
				int foodId = data.removeFoods[i];
				
				// A food that is being eaten keeps its object in kFoods, but its id still leaves
				// the in-view list.
				if(BattleData.Instance().kFoods.ContainsKey(foodId) && !BattleData.Instance().kFoods[foodId].IsBeEat())	
				{
					BattleData.Instance().kFoods[foodId].Dispose();	
					BattleData.Instance().kFoods.Remove(foodId);
				}
				
				if(BattleData.Instance().kFoodIdInView.Contains(foodId))
				{
					BattleData.Instance().kFoodIdInView.Remove(foodId);
				}
				// Counted even when the id was unknown.
				++BattleData.Instance().totalDelFoodCount;
			}
			
			for(int i = 0; i < data.removeSnakes.Count; ++i)
			{
				int snakeId = data.removeSnakes[i];
					
				if(BattleData.Instance().kOtherSnakeIdInView.Contains(snakeId))
				{
					BattleData.Instance().kOtherSnakeIdInView.Remove(snakeId);
				}
				
				if(BattleData.Instance().kOtherSnakes.ContainsKey(snakeId))	
				{
					BattleData.Instance().kOtherSnakes[snakeId].Dispose();	
					BattleData.Instance().kOtherSnakes.Remove(snakeId);
				}					
			}
			
			for(int i = 0; i < data.addFoods.Count; ++i)
			{
				int foodId = data.addFoods[i].id;
				// New food data is stored only when it has a point. Existing data is not
				// refreshed, yet the id is marked in view either way.
				if(!BattleData.Instance().kFoodDatas.ContainsKey(foodId) && data.addFoods[i].point != null)	
				{
					BattleData.Instance().kFoodDatas.Add(foodId, data.addFoods[i]);	
				}
				if(!BattleData.Instance().kFoodIdInView.Contains(foodId))
				{
					BattleData.Instance().kFoodIdInView.Add(foodId);
				}
				++BattleData.Instance().totalAddFoodCount;
			}
			
			for(int i = 0; i < data.addSnakes.Count; ++i)
			{
				int snakeId = data.addSnakes[i].id;
				
				// A new entry is built by the constructor. Only an existing entry is updated and
				// then gets RefreshPath.
				if(!BattleData.Instance().kOtherSnakeDatas.ContainsKey(snakeId))	
				{										
					BattleData.SnakeNetData snakeData = new BattleData.SnakeNetData(data.addSnakes[i]);	
					BattleData.Instance().kOtherSnakeDatas.Add(snakeId, snakeData);			
				}
				else
				{
					// When headRes is 0, only length is copied onto the stored data; otherwise the
					// whole netData is replaced. The path is refreshed in both cases.
					if(data.addSnakes[i].headRes != 0)
						BattleData.Instance().kOtherSnakeDatas[snakeId].netData = data.addSnakes[i];
					else
					{
						BattleData.Instance ().kOtherSnakeDatas [snakeId].netData.length = data.addSnakes [i].length;
					}
					BattleData.Instance ().kOtherSnakeDatas [snakeId].RefreshPath (data.addSnakes [i].length, data.addSnakes [i].headPoint, data.addSnakes [i].roadMap);
				}
				
				if(!BattleData.Instance().kOtherSnakeIdInView.Contains(snakeId))
				{
					BattleData.Instance().kOtherSnakeIdInView.Add(snakeId);
				}
								
			}
		}
	}
	private void OnSnakeDeadResp(object netMsgObj)
	{
		IntData data = netMsgObj as IntData;
		if(data != null)
		{
			int snakeId = data.data;
					
			// Removes another snake the same way a view removal does.
			if(BattleData.Instance().kOtherSnakeIdInView.Contains(snakeId))
			{
				BattleData.Instance().kOtherSnakeIdInView.Remove(snakeId);
			}
			
			if(BattleData.Instance().kOtherSnakes.ContainsKey(snakeId))	
			{
				BattleData.Instance().kOtherSnakes[snakeId].Dispose();	
				BattleData.Instance().kOtherSnakes.Remove(snakeId);
			}		

			// For the own snake, Dead runs before Dispose. The kCurrentSnake field is not set to
			// null here.
			if(BattleData.Instance().kCurrentSnake != null && snakeId == BattleData.Instance().kCurrentSnake.GetUid())
			{
				BattleData.Instance().kCurrentSnake.Dead();
				BattleData.Instance().kCurrentSnake.Dispose();
			}
		}
	}

	private void OnBattleRankResp(object netMsgObj)
	{
		SnakesRankData data = netMsgObj as SnakesRankData;
		if(data != null)
		{
			// Replaces the whole rank snapshot, which listeners of Battle_Rank_Update read.
			BattleData.Instance().kSnakesRankData = data;
			LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Battle_Rank_Update);
		}
	}

	private void OnBattleKillResp(object netMsgObj)
	{
		StringData data = netMsgObj as StringData;
		if(data != null)
		{
			// killCurrent goes back to 0 in OnBattleKilledResp while killTotal keeps growing, so
			// killCurrent counts kills since the last death.
			BattleData.Instance().killCurrent++;
			BattleData.Instance().killTotal++;

			LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Battle_Kill, data.data);
		}
	}
	
	private void OnBattleKilledResp(object netMsgObj)
	{
		StringData data = netMsgObj as StringData;
		if(data != null)
		{
			BattleData.Instance().killCurrent = 0;
			// The counter is reset for watchers too; only the Battle_Killed event is held back.
			if(!CommonDefine.IsWatching)
				LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Battle_Killed, data.data);
		}
	}
	
	private void OnBattleReviveResp(object netMsgObj)
	{
		SnakeData data = netMsgObj as SnakeData;
		if(data != null)
		{
			// Revive disposes other snakes and foods as the start reply does. It keeps the data
			// dictionaries and the own snake object, and only refreshes the own snake's path data
			// from the payload.
			Dictionary<int, SnakeNet>.ValueCollection.Enumerator iter = BattleData.Instance().kOtherSnakes.Values.GetEnumerator();
			while(iter.MoveNext())
			{
				iter.Current.Dispose();
			}
			BattleData.Instance().kOtherSnakes.Clear();	

			
			Dictionary<int, FoodNet>.ValueCollection.Enumerator iter1 = BattleData.Instance().kFoods.Values.GetEnumerator();
			while(iter1.MoveNext())
			{
				iter1.Current.Dispose();
			}
			BattleData.Instance().kFoods.Clear();	

			BattleData.Instance ().kCurrentSnakeData.RefreshPath (data.length, data.headPoint, data.roadMap);

			BattleData.Instance().bCurrentSnakeInit = false;
			LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Revive_Suc);
		}

	}	
	
	private void OnBattleOverResp(object netMsgObj)
	{
		OverInfoData data = netMsgObj as OverInfoData;
		if(data != null)
		{
			// battleUIType comes from the battlefield table's m_type. Types 1 and 3 both fill
			// ResultView.kOverData but open different views, and type 2 uses ResultTeamView. Any
			// other value shows nothing.
			if(BattleData.Instance().battleUIType == 1)
			{
				ResultView.kOverData = data;
				GUIManager.Instance.ShowView<ChaosResultView>();				
			}
			else if(BattleData.Instance().battleUIType == 2)
			{
				ResultTeamView.kOverData = data;
				GUIManager.Instance.ShowView<TeamResultView>();				
			}
			else if(BattleData.Instance().battleUIType == 3)
			{
				ResultView.kOverData = data;
				GUIManager.Instance.ShowView<RankResultView>();				
			}
		}
	}
	
}
