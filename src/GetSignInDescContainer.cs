/*
 * Groups the sign-in entries from GetSignInConfig by month, so GetListByMonth can return a whole
 * month's list at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class GetSignInDescContainer : DescContianer
{

    private Dictionary<int, List<GetSignInDesc>> m_GetSignInDescList;

    /// <summary>
    /// 通过月份获得签到表
    /// </summary>
    /// <returns>The list by month.</returns>
    /// <param name="month">Month.</param>
    public List<GetSignInDesc> GetListByMonth(int month)
    {
        List<GetSignInDesc> descData = null;
        m_GetSignInDescList.TryGetValue(month, out descData);
        // Returns null, not an empty list, for a month with no entries.
        return descData;
    }


    public override void Load()
    {
        // Load rebuilds the map every time, discarding the lists from any earlier load.
        m_GetSignInDescList = new Dictionary<int, List<GetSignInDesc> >();
        string xmlText = ResourcesManager.Instance.LoadConfigXML("GetSignInConfig");
        GetSignInDesc[] data = GetSignInDesc.Parse(xmlText);
        for (int i = 0; i < data.Length; i++)
        {
            // Rows keep their file order within each month's list; the first row of a new month
            // creates that month's list.
            if (m_GetSignInDescList.ContainsKey(data[i].m_month))
            {
                m_GetSignInDescList[data[i].m_month].Add(data[i]);
            }
            else
            {
                m_GetSignInDescList.Add(data[i].m_month, new List<GetSignInDesc>());
                m_GetSignInDescList[data[i].m_month].Add(data[i]);
            }
        }
    }
}
