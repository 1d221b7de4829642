using System.Collections.Generic;

/// <summary>
/// 逻辑事件分发
/// Sends logic events to the listeners of their type, or straight to one view.
/// </summary>
public class LogicEventDispatcher
{
    private static LogicEventDispatcher m_Instance = null;

    public static LogicEventDispatcher Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new LogicEventDispatcher();
            }
            return m_Instance;
        }
    }

    private Dictionary<LogicEventType, List<LogicEventHandler>> m_HandlerDic = new Dictionary<LogicEventType, List<LogicEventHandler>>();

    /// <summary>
    /// A handler is held once per event type; adding it again does nothing.
    /// </summary>
    public void AddListener(LogicEventType eventType, LogicEventHandler handler)
    {
        List<LogicEventHandler> handlerList;
        if (!m_HandlerDic.TryGetValue(eventType, out handlerList))
        {
            handlerList = new List<LogicEventHandler>();
            m_HandlerDic.Add(eventType, handlerList);
        }
        if (!handlerList.Contains(handler))
        {
            handlerList.Add(handler);
        }
    }

    public void RemoveListener(LogicEventType eventType, LogicEventHandler handler)
    {
        List<LogicEventHandler> handlerList;
        if (m_HandlerDic.TryGetValue(eventType, out handlerList))
        {
            handlerList.Remove(handler);
        }
    }

    /// <summary>
    /// Removes every handler of target, for all event types.
    /// </summary>
    public void RemoveListener(object target)
    {
        foreach (List<LogicEventHandler> handlerList in m_HandlerDic.Values)
        {
            handlerList.RemoveAll(handler => handler.Target == target);
        }
    }

    /// <summary>
    /// Handlers run in the order they were added. A handler removed by an earlier one in the same
    /// send is skipped; one added by an earlier one (a view the event opens, as MainView opens
    /// MailView on Mails_InitMailsList) gets the event too.
    /// </summary>
    public void SendLogicEvent(LogicEventType eventType, params object[] args)
    {
        List<LogicEventHandler> handlerList;
        if (!m_HandlerDic.TryGetValue(eventType, out handlerList))
        {
            return;
        }

        EventPackage package = new EventPackage();
        package.EventType = eventType;
        package.EventObject = args;

        List<LogicEventHandler> called = new List<LogicEventHandler>();
        LogicEventHandler next;
        while ((next = handlerList.Find(handler => !called.Contains(handler))) != null)
        {
            called.Add(next);
            next(package);
        }
    }

    /// <summary>
    /// Delivers the event to view T only: a shown view receives it, otherwise the view is shown
    /// with it. Listeners are not called.
    /// </summary>
    public void SendLogicEventForce<T>(LogicEventType eventType, params object[] args) where T : IView
    {
        EventPackage package = new EventPackage();
        package.EventType = eventType;
        package.EventObject = args;

        if (GUIManager.Instance.IsViewEnabled<T>())
        {
            GUIManager.Instance.ReceiveLogicEvent<T>(package);
        }
        else
        {
            GUIManager.Instance.ShowView<T>(package);
        }
    }

    /// <summary>
    /// Drops all listeners.
    /// </summary>
    public void Dispose()
    {
        m_HandlerDic.Clear();
    }
}
