/*
 * Shows the team result screen of a multi-team match from the static kOverData, which has to be
 * set before the view is shown. OnShow turns kOverData.teamRank, a list of team ids by place, into
 * a place per team and a title for the player's own team. It then splits rankList by team id,
 * summing each team's foodLength. Each of the three TeamDetails gets its place, total and players
 * and fills up to five PlayerDetails slots. Share builds social entries and Back ends the battle.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResultTeamView : IView
{
	/// <summary>
	/// Also read by PlayerDetails and TeamResultView; OnShow does nothing while it is null.
	/// </summary>
	public static netData.OverInfoData kOverData;
	/// <summary>
	/// Place of the player's own team, 1-based, used for the title and the share text.
	/// </summary>
	private int nSelfTeamRank;
	/// <summary>
	/// The place fields start at 1, but OnShow sets them to 3 before scanning, so a team missing
	/// from teamRank shows as third.
	/// </summary>
	private int nRTRank = 1;
	private int nBTRank = 1;
	private int nYTRank = 1;
	
	private int nRTSc = 0;
	private int nBTSc = 0;
	private int nYTSc = 0;
	
	private class TeamDetails:IGroup
	{
		private UILabel m_kRank;
		private UISprite m_kRankSp;
		private UILabel m_kLength;
		private List<PlayerDetails> m_kPlayers = new List<PlayerDetails>();
		/// <summary>
		/// Slots are found as the children Grid/1 to Grid/5.
		/// </summary>
		private int nPlayerCount = 5;

		protected override void Init()
		{
			m_kRank = GetChild<UILabel>("Rank/Rank");
			m_kRankSp = GetChild<UISprite>("Rank/RankSp");
			
			m_kLength = GetChild<UILabel>("TeamLength");
			
			for(int i = 0; i < nPlayerCount; i++)
			{
				GameObject go = GetChild("Grid/" + (i + 1).ToString());
				PlayerDetails pd = CreateGroup<PlayerDetails>(go);
				m_kPlayers.Add(pd);
			}
		}
		
		public void SetTeamData(int tRank, int tSc, List<netData.RoomCharInfoData> players)
		{
			// The team object is renamed to its place, for example "2"; a UIGrid that sorts
			// alphabetically would then order teams by place on Reposition.
			m_UIGameObj.name = tRank.ToString();
			m_kRank.text = tRank.ToString();
			// Places 1 and 2 get their own sprites; any other place, 3 included, uses the
			// third-place sprite.
			if(tRank == 1)
			{
				m_kRankSp.spriteName = "icon_BIG_top1";
			}
			else if(tRank == 2)
			{
				m_kRankSp.spriteName = "icon_BIG_top2";
			}
			else
			{
				m_kRankSp.spriteName = "icon_BIG_top3";
			}
			
			m_kLength.text = tSc.ToString();
			
			// Players fill slots in rankList order, and the remaining slots get null, which shows
			// them as empty.
			for(int i = 0; i < players.Count; i++)
			{
				m_kPlayers[i].SetPlayerData(players[i], tSc);
			}
			
			for(int i = players.Count; i < nPlayerCount; i++)
			{
				m_kPlayers[i].SetPlayerData(null, 0);
			}
		}
		
		private class PlayerDetails : IGroup
		{
			private netData.RoomCharInfoData data;
			
			private GameObject m_kBk1;
			private GameObject m_kBk2;
			private GameObject m_kKongQue;
			private GameObject m_kDetails;
			private UITexture m_kIcon;
			private UILabel m_kName;
			private UILabel m_kKilled;
			private UILabel m_kKill;
			private UILabel m_kTeamPer;
			private UISlider m_kTeamPerSlider;
			
			private UISprite m_kSex;
			
			private GameObject m_kAddFriend;

			private UILabel m_kGold;
			private UILabel m_kExp;
			
			protected override void Init()
			{
				m_kBk1 = GetChild("Bk");
				m_kBk2 = GetChild("Bk2");
				m_kKongQue = GetChild("KongQue");
				m_kDetails = GetChild("Details");
				
				m_kIcon = GetChild<UITexture>("Details/Head");
				m_kName = GetChild<UILabel>("Details/Name");
				m_kKilled = GetChild<UILabel>("Details/Killed");
				m_kKill = GetChild<UILabel>("Details/Kill");
				m_kTeamPer = GetChild<UILabel>("Details/Length");
				m_kTeamPerSlider = GetChild<UISlider>("Details/LengthSlider");

				m_kSex = GetChild<UISprite>("Details/Sex");
				
				m_kAddFriend = GetChild("Details/AddFriend");
				UIEventListener.Get(m_kAddFriend).onClick = AddFriend;
				
				m_kGold = GetChild<UILabel>("Details/Glod");
				m_kExp = GetChild<UILabel>("Details/Exp");
			}
			
			public void SetPlayerData(netData.RoomCharInfoData data, int teamSc)
			{
				this.data = data;
				// A null player turns the slot into an empty one: details hidden, KongQue shown
				// and the first background used.
				if(data == null)
				{
					m_kDetails.SetActive(false);
					m_kKongQue.SetActive(true);
					m_kBk2.SetActive(false);
					m_kBk1.SetActive(true);
				}
				else
				{
					m_kDetails.SetActive(true);
					m_kKongQue.SetActive(false);
					UIHelper.SetRoundPhotoByUrl(m_kIcon, data.resCode);
					m_kName.text = data.name;
					m_kKilled.text = data.killedTotal.ToString();
					m_kKill.text = data.killTotal.ToString();
					// Share of the team total, also used as the slider value. Example: 37 of 120
					// gives 0.30833; times 1000 and cut to int gives 308, and divided by 10 gives
					// the label 30.8%.
					float per = data.foodLength * 1.0f / teamSc;
					m_kTeamPer.text = ((int)(per * 1000) * 1.0f / 10) + "%";
					m_kTeamPerSlider.value = per;
					
					if(data.sex == 1)
					{
						m_kSex.spriteName = "icon_nanxing";
						m_kSex.MakePixelPerfect();
					}
					else if(data.sex == 2)
					{
						m_kSex.spriteName = "icon_nvxing";
						m_kSex.MakePixelPerfect();
					}
					else
					{
						m_kSex.spriteName = string.Empty;
					}
					
					// The player's own slot is found by matching myRank with
					// kOverData.myInfo.myRank. Only that slot shows the second background and the
					// gold and experience rewards, and it hides the add-friend button.
					if(data.myRank == ResultTeamView.kOverData.myInfo.myRank)
					{
						m_kBk2.SetActive(true);
						m_kBk1.SetActive(false);
						m_kAddFriend.SetActive(false);
						m_kGold.gameObject.SetActive(true);
						m_kExp.gameObject.SetActive(true);
						m_kGold.text = "+" + ResultTeamView.kOverData.money;								
						m_kExp.text = "+" + ResultTeamView.kOverData.exp;
					}
					else
					{
						m_kGold.gameObject.SetActive(false);
						m_kExp.gameObject.SetActive(false);
					}					
				}
			}
			
			private void AddFriend(GameObject go)
			{
				// Empty slots hold no data, so tapping add-friend there sends nothing.
				if(data != null)
				{
					NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendAddAttention(data.cid);
				}
			}
		}
	}
	
	private GameObject m_kRankTitle1;
	private GameObject m_kRankTitle2;
	private GameObject m_kRankTitle3;
	
	private TeamDetails m_kRt;
	private TeamDetails m_kBt;
	private TeamDetails m_kYt;
	
	private UIGrid m_kGrid;	

	public override EscapeState OnEscape ()
	{
		// Escape is answered with EscapeState.Wait; the Back button, which ends the battle, is the
		// way out.
		return EscapeState.Wait;
	}

	protected override void Init ()
	{
		m_kRankTitle1 = GetChild("Bk1/1");
		m_kRankTitle2 = GetChild("Bk1/2");
		m_kRankTitle3 = GetChild("Bk1/3");
		
		GameObject go = GetChild("Share");
		UIEventListener.Get(go).onClick = ShareResult;
		
		go = GetChild("Back");
		UIEventListener.Get(go).onClick = Close;

		m_kRt = CreateGroup<TeamDetails>(GetChild("Details/Scroll View/Grid/RTeam"));
		m_kBt = CreateGroup<TeamDetails>(GetChild("Details/Scroll View/Grid/BTeam"));
		m_kYt = CreateGroup<TeamDetails>(GetChild("Details/Scroll View/Grid/YTeam"));
		
		m_kGrid = GetChild<UIGrid>("Details/Scroll View/Grid");
	}

	protected override void OnShow ()
	{
		if(kOverData != null)
		{
			nRTRank = 3;
			nBTRank = 3;
			nYTRank = 3;
			nRTSc = 0;
			nBTSc = 0;
			nYTSc = 0;
			//团队排名
			for(int i = 0; i < kOverData.teamRank.Count; i++)
			{
				// The index in teamRank is the place, so the 0-based i becomes i + 1. Example:
				// teamRank [Blue, Red] gives Blue 1 and Red 2 and leaves Yellow at 3.
				if(kOverData.teamRank[i] == BattleData.Instance().battleTeamId)
				{
					nSelfTeamRank = i + 1;					
				}
				
				if(kOverData.teamRank[i] == (int)ETeamId.Red)
				{
					nRTRank = i + 1;					
				}	
				if(kOverData.teamRank[i] == (int)ETeamId.Blue)
				{
					nBTRank = i + 1;					
				}	
				if(kOverData.teamRank[i] == (int)ETeamId.Yellow)
				{
					nYTRank = i + 1;					
				}					
			}
			
			// Only places 1 to 3 switch the titles; any other value leaves them as they were.
			if(nSelfTeamRank == 1)
			{
				m_kRankTitle1.SetActive(true);
				m_kRankTitle2.SetActive(false);
				m_kRankTitle3.SetActive(false);
			}
			else if(nSelfTeamRank == 2)
			{
				m_kRankTitle1.SetActive(false);
				m_kRankTitle2.SetActive(true);
				m_kRankTitle3.SetActive(false);
			}
			else if(nSelfTeamRank == 3)
			{
				m_kRankTitle1.SetActive(false);
				m_kRankTitle2.SetActive(false);
				m_kRankTitle3.SetActive(true);
			}
			
			List<netData.RoomCharInfoData> rtPlayer = new List<netData.RoomCharInfoData>();
			List<netData.RoomCharInfoData> btPlayer = new List<netData.RoomCharInfoData>();
			List<netData.RoomCharInfoData> ytPlayer = new List<netData.RoomCharInfoData>();
			
			for(int i = 0; i < kOverData.rankList.Count; i++)
			{
				netData.RoomCharInfoData data = kOverData.rankList[i];
				// Entries whose teamId is not Red, Blue or Yellow are left out of every team.
				if(data.teamId == (int)ETeamId.Red)
				{
					// These totals are instance fields that are reset to zero above, so each
					// OnShow sums only this match's lengths.
					nRTSc += data.foodLength;					
					rtPlayer.Add(data);
				}
				else if(data.teamId == (int)ETeamId.Blue)
				{
					nBTSc += data.foodLength;
					btPlayer.Add(data);					
				}
				else if(data.teamId == (int)ETeamId.Yellow)
				{
					nYTSc += data.foodLength;
					ytPlayer.Add(data);					
				}
			}
			
			m_kRt.SetTeamData(nRTRank, nRTSc, rtPlayer);
			m_kBt.SetTeamData(nBTRank, nBTSc, btPlayer);
			m_kYt.SetTeamData(nYTRank, nYTSc, ytPlayer);
			
			// Laid out after all three teams were filled and renamed.
			m_kGrid.Reposition();
		}
	}
	
	private void ShareResult(GameObject go)
	{
		// The share text fills the m_share template of the Multiple battlefield with the player's
		// own food length, the own team's place and an empty third argument. With no such entry,
		// nothing is shared.
		int sc = kOverData.myInfo.foodLength;
		BattlefieldDesc data = DataManager.Instance.BattlefieldDescContainer.GetData((int)EBattlefield.Multiple);
		if(data != null)
		{
			string content = string.Format(data.m_share,
			                                sc,
			                               nSelfTeamRank,
			                                string.Empty);
			ShareContent(content);                                
		}
	}
	
	public void ShareContent(string content)
	{
		// Builds one entry per platform: Moments, Wechat, QQ and QZone share a web page with the
		// ShareTap title, the text and ShareLongUrl.
		List<ShareContent> shareContentList = new List<ShareContent>();
		ShareContent shareContent = new ShareContent();
		shareContent.m_Platform = ESocialSharePlatform.Moments;
		shareContent.m_ShareType = ESocialShareType.WebPage;
		shareContent.title = UIHelper.GetLanguageText("ShareTap");
		shareContent.content = content;
		shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
		shareContentList.Add(shareContent);

		shareContent = new ShareContent();
		shareContent.m_Platform = ESocialSharePlatform.Wechat;
		shareContent.m_ShareType = ESocialShareType.WebPage;
		shareContent.title = UIHelper.GetLanguageText("ShareTap");
		shareContent.content = content;
		shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
		shareContentList.Add(shareContent);		

		shareContent = new ShareContent();
		shareContent.m_Platform = ESocialSharePlatform.QQ;
		shareContent.m_ShareType = ESocialShareType.WebPage;
		shareContent.title = UIHelper.GetLanguageText("ShareTap");
		shareContent.content = content;
		shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
		shareContentList.Add(shareContent);
		
		shareContent = new ShareContent();
		shareContent.m_Platform = ESocialSharePlatform.QZone;
		shareContent.m_ShareType = ESocialShareType.WebPage;
		shareContent.title = UIHelper.GetLanguageText("ShareTap");
		shareContent.content = content;
		shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
		shareContentList.Add(shareContent);

		shareContent = new ShareContent();
		shareContent.m_Platform = ESocialSharePlatform.Weibo;
		shareContent.m_ShareType = ESocialShareType.WebPage;
		// Weibo gets no title or web URL; instead its content joins the WeiboHuaTi text, the share
		// text and ShareUrl.
		shareContent.content = DataManager.Instance.LanguageContainer.GetText("WeiboHuaTi") 
			+ "  " + content + " " + GamePlayer.Instance.ShareUrl;
		shareContentList.Add(shareContent);
		
		// The list goes as an array to ShareSocialView through a forced logic event.
		LogicEventDispatcher.Instance.SendLogicEventForce<ShareSocialView>(
			LogicEventType.ShareContent, shareContentList.ToArray());
	}
	
	private void Close(GameObject go)
	{
		// Back ends the battle through the GameBattle state rather than just hiding this view.
		GameMain.Instance.GetGameState<GameBattle>().EndBattle();
	}
}
