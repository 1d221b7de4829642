/*
 * When shown, fills the player's rank, total kills and serial kills from ResultView.kOverData,
 * which must already hold the match result. Confirm closes this panel and opens ResultView.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChaosResultView : IView
{
	private GameObject m_kObj1;
	private UILabel m_kTotalKill;
	private UILabel m_kSKill;
	private UILabel m_kRank;

	public override EscapeState OnEscape ()
	{
		return EscapeState.Wait;
	}
	
	protected override void Init ()
	{
		m_kObj1 = GetChild("1");
		GameObject go = GetChild("1/Confirm");
		UIEventListener.Get(go).onClick += CloseView;

		m_kRank = GetChild<UILabel>("1/Rank/Value");
		m_kTotalKill = GetChild<UILabel>("1/TotalKill/Value");
		m_kSKill = GetChild<UILabel>("1/SKill/Value");
	}

	protected override void OnShow ()
	{
		m_kObj1.SetActive(true);
		m_kRank.text = ResultView.kOverData.myInfo.myRank.ToString();
		m_kTotalKill.text = ResultView.kOverData.myInfo.killTotal.ToString();
		m_kSKill.text = ResultView.kOverData.myInfo.serialKill.ToString();
	}
	
	private void CloseView(GameObject go)
	{
		// Hides this view before showing ResultView.
		Hide();
		GUIManager.Instance.ShowView<ResultView>();
	}
}
