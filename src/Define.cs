/*
 * Shared delegate signatures, plus EventPackage, which pairs a logic event type with its argument
 * array.
 */
using LitJson;

public struct EventPackage
{
    public LogicEventType EventType;
    public object[] EventObject;
}

public delegate void CommonVoidDelegate();
public delegate void CommonObjectDelegate(params object[] args);
public delegate void CheckUpdateDelegate(ResourcesUpdater.ResState state);
public delegate void CommonStringDelegate(string arg);
