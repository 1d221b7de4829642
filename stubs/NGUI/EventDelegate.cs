// Stand-in for NGUI's EventDelegate: a callback kept in the onClick/onChange/onSubmit/onFinished lists.
using System.Collections.Generic;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    private Callback m_Callback;

    public EventDelegate(Callback call)
    {
        m_Callback = call;
    }

    public void Execute()
    {
        if (m_Callback != null)
        {
            m_Callback();
        }
    }

    /// <summary>
    /// Adds the callback once; adding the same callback again returns the entry already listed.
    /// </summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        foreach (EventDelegate del in list)
        {
            if (del.m_Callback == callback)
            {
                return del;
            }
        }
        EventDelegate added = new EventDelegate(callback);
        list.Add(added);
        return added;
    }

    /// <summary>
    /// Runs every entry of a copy of the list, so callbacks may add or remove entries.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate del in list.ToArray())
        {
            del.Execute();
        }
    }
}
