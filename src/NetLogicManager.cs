using System.Collections.Generic;

/// <summary>
/// Holds one loaded net logic per type and ticks them every frame.
/// </summary>
public class NetLogicManager
{
    private static NetLogicManager m_Instance = null;

    public static NetLogicManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new NetLogicManager();
            }
            return m_Instance;
        }
    }

    private List<BaseNetLogic> m_NetLogicList = new List<BaseNetLogic>();

    /// <summary>
    /// Creates the logic the first time; loading a loaded logic again does nothing.
    /// </summary>
    public void LoadNetLogic<T>() where T : BaseNetLogic, new()
    {
        T netLogic = GetNetLogic<T>();
        if (netLogic == null)
        {
            netLogic = new T();
            m_NetLogicList.Add(netLogic);
        }
        netLogic.Load();
    }

    /// <summary>
    /// Unregisters the logic's handlers and drops it, so the next load creates a fresh one.
    /// </summary>
    public void UnloadNetLogic<T>() where T : BaseNetLogic
    {
        T netLogic = GetNetLogic<T>();
        if (netLogic != null)
        {
            netLogic.Unload();
            netLogic.OnUnload();
            m_NetLogicList.Remove(netLogic);
        }
    }

    /// <summary>
    /// Null when T is not loaded.
    /// </summary>
    public T GetNetLogic<T>() where T : BaseNetLogic
    {
        for (int i = 0; i < m_NetLogicList.Count; i++)
        {
            if (m_NetLogicList[i].GetType() == typeof(T))
            {
                return m_NetLogicList[i] as T;
            }
        }
        return null;
    }

    public void Update()
    {
        for (int i = 0; i < m_NetLogicList.Count; i++)
        {
            m_NetLogicList[i].Update();
        }
    }
}
