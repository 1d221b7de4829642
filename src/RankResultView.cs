/*
 * Shows the ranked-mode result on two pages, filled from ResultView.kOverData. Page 1 shows the
 * player's rank, total kills and serialKill. Its Confirm switches to page 2, which shows the score
 * after the match against the next dan's threshold, along with the badge of the dan reached. Page
 * 2's Confirm hides this view and opens ResultView. Share sends the score and rank to
 * ShareSocialView as one entry per platform.
 */
using UnityEngine;
using System.Collections.Generic;

//排位模式
public class RankResultView : IView
{
	private GameObject m_kObj1;
	private GameObject m_kObj2;
	
	private UILabel m_kTotalKill;
	private UILabel m_kSKill;
	private UILabel m_kRank;

	private UISprite m_kRankSp;
	private UISprite m_kRank1;
	private UISprite m_kRank2;
	private UISlider m_kScSlider;
	private UILabel m_kScLab;
	private GameObject m_kObjExpT;

	public override EscapeState OnEscape ()
	{
		return EscapeState.Wait;
	}

	/// <summary>
	/// Wires both pages' buttons once and starts on page 1. OnShow repeats the page choice, since a
	/// view shown again may have been left on page 2.
	/// </summary>
	protected override void Init ()
	{
		NeedUpdate = true;
		m_kObj1 = GetChild("1");
		GameObject go = GetChild("1/Confirm");
		UIEventListener.Get(go).onClick += NextView;

		m_kObj2 = GetChild("2");
		go = GetChild("2/Confirm");
		UIEventListener.Get(go).onClick += CloseView;
		go = GetChild("2/Share");
		UIEventListener.Get(go).onClick += Share;

		m_kRank = GetChild<UILabel>("1/Rank/Value");
		m_kTotalKill = GetChild<UILabel>("1/TotalKill/Value");
		m_kSKill = GetChild<UILabel>("1/SKill/Value");
		
		m_kScSlider = GetChild<UISlider>("2/Exp");
		m_kScLab = GetChild<UILabel>("2/Exp/LabExp");
		m_kRankSp = GetChild<UISprite>("2/RankLevSp");
		m_kRank1 = GetChild<UISprite>("2/RankLevSp/Rank1");
		m_kRank2 = GetChild<UISprite>("2/RankLevSp/Rank2");
		m_kObjExpT = GetChild("2/Exp/T");
		
		m_kObj1.SetActive(true);
		m_kObj2.SetActive(false);
	}
	
	protected override void OnShow ()
	{
		m_kObj1.SetActive(true);
		m_kObj2.SetActive(false);
		m_kRank.text = ResultView.kOverData.myInfo.myRank.ToString();
		m_kTotalKill.text = ResultView.kOverData.myInfo.killTotal.ToString();
		m_kSKill.text = ResultView.kOverData.myInfo.serialKill.ToString();
		
		// Score shown is the player's Score plus this match's score, e.g. 1200 + 35 = 1235.
		int sc = GamePlayer.Instance.Score + ResultView.kOverData.score;
		int dan = DataManager.Instance.RankDescContainer.GetDan(sc);
		int expSc = 0;
		RankDesc rk = DataManager.Instance.RankDescContainer.GetData(dan);
		RankDesc nextrk = DataManager.Instance.RankDescContainer.GetData(dan + 1);
		// The highest dan has no next entry, so expSc stays 0 and the bar shows full with the bare
		// score.
		if (nextrk != null)
		{
			expSc = nextrk.m_integral;
		}
		
		if(expSc == 0)
		{
			m_kScLab.text = sc.ToString();
			m_kScSlider.value = 1;
			m_kObjExpT.SetActive(false);
		}
		else
		{
			m_kScLab.text = sc.ToString() + "/" + expSc.ToString();
			// Fraction toward the next dan's m_integral, e.g. 1235 / 1500 ≈ 0.82. The T marker
			// hides only when this is exactly 1.
			m_kScSlider.value = sc * 1.0f / expSc;
			m_kObjExpT.SetActive(m_kScSlider.value != 1);
		}
		
		// Badge and rank sprites come from the dan reached, not the next one.
		m_kRankSp.spriteName = rk.m_badge;
		m_kRank1.spriteName = rk.m_rank;
		m_kRank2.spriteName = rk.m_rankNumber;
	}

	public override void Update()
	{

	}
	
	/// <summary>
	/// Page 1's Confirm only swaps pages; OnShow has already filled both.
	/// </summary>
	private void NextView(GameObject go)
	{
		m_kObj1.SetActive(false);
		m_kObj2.SetActive(true);
	}

	private void CloseView(GameObject go)
	{
		Hide();
		GUIManager.Instance.ShowView<ResultView>();
	}
	
	/// <summary>
	/// Recomputes the score as OnShow does. Fills m_share3 with the score as {0}, the rank as {1}
	/// and an empty {2}. With no battlefield entry, nothing is shared.
	/// </summary>
	private void Share(GameObject go)
	{
		int sc = GamePlayer.Instance.Score + ResultView.kOverData.score;
		BattlefieldDesc data = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId);
		if(data != null)
		{
			string content = string.Format(data.m_share3,
			                                sc,
			                                ResultView.kOverData.myInfo.myRank,
			                                string.Empty);
			ShareContent(content);                                
		}
	}
	
	/// <summary>
	/// Builds one web-page entry for each platform, each with the same ShareTap title, text and
	/// ShareLongUrl, and sends them all to ShareSocialView as one array.
	/// </summary>
	public void ShareContent(string content)
	{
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

		// Weibo gets no title or webUrl. Its text is the WeiboHuaTi text, the content and the
		// short ShareUrl.
		shareContent = new ShareContent();
		shareContent.m_Platform = ESocialSharePlatform.Weibo;
		shareContent.m_ShareType = ESocialShareType.WebPage;
		shareContent.content = DataManager.Instance.LanguageContainer.GetText("WeiboHuaTi") 
			+ "  " + content + " " + GamePlayer.Instance.ShareUrl;
		shareContentList.Add(shareContent);
		
		LogicEventDispatcher.Instance.SendLogicEventForce<ShareSocialView>(
			LogicEventType.ShareContent, shareContentList.ToArray());
	}
}
