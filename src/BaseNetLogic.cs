/*
 * Guards a one-time OnLoad hook behind m_IsInit, so repeated Load calls run it once. Unload clears
 * the flag and removes this object's handlers from the dispatcher.
 */
using UnityEngine;

public class BaseNetLogic
{
    protected bool m_IsInit;

    public BaseNetLogic()
    {
    }

    public void Load()
    {
        if (!m_IsInit)
        {
            Debuger.Log("NetLogic: load net logic@ " + this);
            m_IsInit = true;
            OnLoad();
        }
    }

    public void Unload()
    {
        m_IsInit = false;
        NetMessageDispatcher.Instance.UnRegisterMsgHandler(this);
    }
#region Life cycle

    protected virtual void OnLoad()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnUnload()
    {
        m_IsInit = false;
    }

#endregion
}
