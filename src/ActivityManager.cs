/*
 * Keeps the current activity list: Init replaces it with Activity wrappers built from the server
 * records and sorts them by Order, while UpdateSign only stores the latest sign data for other
 * code to read.
 */
using System;
using System.Collections.Generic;
using netData;

public class ActivityManager
{
    private List<Activity> activityList;
    public SignsData m_SignData;
    
	public ActivityManager()
    {
        activityList = new List<Activity>();
    }

    public List<Activity> ActivityList
    {
        get { return activityList; }
    }

    public void Init(List<ActivityData> data)
    {
        activityList.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            Activity a = new Activity(data[i]);
            activityList.Add(a);
        }

        SortActivity();
    }
    public void UpdateSign(SignsData data)
    {
        m_SignData = data;
    }
    #region private functions

    private void SortActivity()
    {
        if (activityList.Count < 2)
        {
            return;
        }

        // Ascending by Order, e.g. orders 3, 1, 2 become 1, 2, 3; List.Sort is not stable, so
        // activities with equal Order may not keep their input order.
        activityList.Sort(SortByOrder);
    }

    private int SortByOrder(Activity a, Activity b)
    {
        return a.Order.CompareTo(b.Order);
    }
    #endregion
}
