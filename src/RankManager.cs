/*
 * Rebuilds a table of rank entries keyed by cid from each received list, then raises a rank event
 * so listeners can read it, and forwards rank requests to the player net logic.
 */
using System.Collections.Generic;
using UnityEngine;
using netData;


public class RankManager
{
    private Dictionary<string, Rank> m_RankList;
    public Color m_First = new Color(255f / 255f, 95f / 255f, 20f / 255f);
    public Color m_Second = new Color(30f / 255f, 180 / 255f, 190f / 255f);
    public Color m_Third = new Color(60f / 255f, 155f / 255f, 30f / 255f);
    public Color m_MySelf = new Color(255f / 255f, 255f / 255f, 255f / 255f);
    public Color m_OtherPeople = new Color(190f / 255f, 135f / 255f, 110f / 255f);
	public RankManager()
	{
		m_RankList = new Dictionary<string, Rank>();
	}

	public Dictionary<string, Rank> RankList
	{
		get { return m_RankList; }
	}

    public void UpDataList(List<RankData> dataList)
    {
        // Clearing first drops entries missing from the new list; a cid repeated within the list
        // updates the Rank its first occurrence created.
        m_RankList.Clear();
        for (int i = 0; i < dataList.Count; i++)
        {
            if (!m_RankList.ContainsKey(dataList[i].cid))
            {
                Rank m_rank = new Rank(dataList[i]);
                m_RankList.Add(dataList[i].cid, m_rank);
            }
            else
            {
                m_RankList[dataList[i].cid].UpdateData(dataList[i]);
            }
                
        }

        // Sent after the loop, even for an empty list, so listeners only see the finished table.
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Rank_Updata);
    }

    public void SendCompleteTab(int TabId, int date, int area)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRank(TabId, date, area);
    }
}
