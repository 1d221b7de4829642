using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Routes received messages by name to the registered handlers, and keeps which replies end the
/// block of each blocking request.
/// </summary>
public class NetMessageDispatcher
{
    private static NetMessageDispatcher m_Instance = null;

    public static NetMessageDispatcher Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new NetMessageDispatcher();
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Reply name to handler; one handler per name, a later registration replaces the earlier.
    /// </summary>
    private Dictionary<string, NetMessageHandler> m_HandlerDic = new Dictionary<string, NetMessageHandler>();

    /// <summary>
    /// Request name to the reply names that end its block.
    /// </summary>
    private Dictionary<string, List<string>> m_NetMsgMap = new Dictionary<string, List<string>>();

    /// <summary>
    /// The message body is deserialized into T before func is called.
    /// </summary>
    public void RegisterMsgHandler<T>(string scMsgId, NetMessageDelegate func)
    {
        NetMessageHandler handler = new NetMessageHandler();
        handler.MsgObjType = typeof(T);
        handler.MsgHandleFunc = func;
        m_HandlerDic[scMsgId] = handler;
    }

    /// <summary>
    /// Removes every handler whose delegate target is owner.
    /// </summary>
    public void UnRegisterMsgHandler(object owner)
    {
        List<string> removeList = new List<string>();
        foreach (KeyValuePair<string, NetMessageHandler> pair in m_HandlerDic)
        {
            if (pair.Value.MsgHandleFunc.Target == owner)
            {
                removeList.Add(pair.Key);
            }
        }
        for (int i = 0; i < removeList.Count; i++)
        {
            m_HandlerDic.Remove(removeList[i]);
        }
    }

    /// <summary>
    /// A request may have several replies, and a reply may end several requests.
    /// </summary>
    public void AddNetMsgMap(string csMsgId, string scMsgId)
    {
        List<string> scList;
        if (!m_NetMsgMap.TryGetValue(csMsgId, out scList))
        {
            scList = new List<string>();
            m_NetMsgMap.Add(csMsgId, scList);
        }
        if (!scList.Contains(scMsgId))
        {
            scList.Add(scMsgId);
        }
    }

    /// <summary>
    /// A request blocks when it has mapped replies.
    /// </summary>
    public bool IsBlockMsg(string csMsgId)
    {
        return m_NetMsgMap.ContainsKey(csMsgId);
    }

    /// <summary>
    /// True when scMsgId is a reply of the blocking request; no block (null or empty) gives false.
    /// </summary>
    public bool IsUnBlocked(string blockCsMsgId, string scMsgId)
    {
        if (string.IsNullOrEmpty(blockCsMsgId))
        {
            return false;
        }
        List<string> scList;
        if (m_NetMsgMap.TryGetValue(blockCsMsgId, out scList))
        {
            return scList.Contains(scMsgId);
        }
        return false;
    }

    /// <summary>
    /// Errors are logged and not thrown, so the connection's frame loop goes on to the next frame
    /// instead of handling the same frames again.
    /// </summary>
    public void DispatchMessage(string scMsgId, MemoryStream stream)
    {
        NetMessageHandler handler;
        if (!m_HandlerDic.TryGetValue(scMsgId, out handler))
        {
            Debuger.LogWarning("NetMessageDispatcher: no handler for message@ " + scMsgId);
            return;
        }

        try
        {
            object netMsgObj = NetworkManager.Instance.GetSeralizer().Deserialize(stream, null, handler.MsgObjType);
            handler.MsgHandleFunc(netMsgObj);
        }
        catch (Exception e)
        {
            Debuger.LogError("NetMessageDispatcher: handle message@ " + scMsgId + " failed: " + e);
        }
    }

    public void Clear()
    {
        m_HandlerDic.Clear();
        m_NetMsgMap.Clear();
    }
}
