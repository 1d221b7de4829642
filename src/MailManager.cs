/*
 * Caches the player's mails by id, requests the full list from the server once and answers later
 * opens from the cache, then applies server deltas (deletions, attachment updates, additions),
 * raising a logic event for each kind of change. isReq turns true when the first full list arrives
 * and is never reset here.
 */
using UnityEngine;
using System.Collections.Generic;
using netData;

public class MailManager
{
    public bool isReq;
    public long m_DetailMailId;

    /// <summary>
    /// Keyed by mail id; SetMailsListData replaces the contents, RefreshMailsList edits them in
    /// place.
    /// </summary>
    public Dictionary<long, MailData> m_MailDic = new Dictionary<long, MailData>();

    public Color m_colorReaded = new Color(0.745f, 0.647f, 0.607f);
    public Color m_colorNotRead = new Color(0.627f, 0.353f, 0.255f);

    public void ReqMailsListData()
    {
        // The first call asks the server for the list; later calls send Mails_OpenUI with the
        // cached count instead.
        if (!isReq)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqMailsList(1);
        }
        else
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Mails_OpenUI, m_MailDic.Count);
        }
    }

    public void ReqMailDetailInfo(long mailId)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqMailDetailInfo(mailId);
    }

    public void SetMailsListData(MailsData data)
    {
        isReq = true;
        int count = data.addList.Count;
        m_MailDic.Clear();
        for (int i = 0; i < count; i++)
        {
            // Add throws ArgumentException if the list carries the same id twice.
            m_MailDic.Add(data.addList[i].id, data.addList[i]);
        }
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Mails_InitMailsList, data);
    }

    public List<MailData> GetMailsListData()
    {
        List<MailData> dataList = new List<MailData>();
        foreach (MailData data in m_MailDic.Values)
        {
            dataList.Add(data);
        }
        dataList.Sort(SortByTime);
        return dataList;
    }

    /// <summary>
    /// Orders by mailTime descending, so times 200 and 100 sort 200 first; equal times compare as
    /// 0.
    /// </summary>
    int SortByTime(MailData data, MailData data2)
    {
        if (data.mailTime > data2.mailTime)
        {
            return -1;
        }
        else if (data.mailTime < data2.mailTime)
        {
            return 1;
        }
        return 0;
    }
    
    public void RefreshMailsList(MailsData mailList)
    {
        // Deletions, then updates, then additions; each group fires its own event only when
        // non-empty.
        if (mailList.delList.Count != 0)
        {
            for (int i = 0; i < mailList.delList.Count; i++)
            {
                m_MailDic.Remove(mailList.delList[i]);
            }
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Mails_DeleteMail);
        }
        if (mailList.updateList.Count != 0)
        {
            for (int i = 0; i < mailList.updateList.Count; i++)
            {
                // The indexer throws KeyNotFoundException for an uncached id; only mailAttach is
                // copied onto the cached object.
                m_MailDic[mailList.updateList[i].id].mailAttach = mailList.updateList[i].mailAttach;
            }
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Mails_GetItems);
        }
        if (mailList.addList.Count != 0)
        {
            for (int i = 0; i < mailList.addList.Count; i++)
            {
                // Indexer assignment inserts a new id or replaces an existing entry.
                m_MailDic[mailList.addList[i].id] = mailList.addList[i];
            }
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Mails_PushMails);
        }
    }

    public void ReadMail(MailData data)
    {
        // Marks the cached object, which may not be the passed one, and throws if the id is not
        // cached.
        m_MailDic[data.id].mailRead = true;
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Mails_DetailInfo, data.id);
    }

    public void ReqDeleteMail(List<long> list)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqDeleteMail(list);
    }

    public void ReqGetMailAward(List<long> getList)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqGetMailItem(getList);
    }

    public MailData GetMailDataById(long mailId)
    {
        MailData data = null;
        // Returns null when the id is absent.
        m_MailDic.TryGetValue(mailId, out data);
        return data;
    }
}
