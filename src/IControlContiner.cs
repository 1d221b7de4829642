/*
 * Base for both screens and sub-groups: it holds the root GameObject, its cached transform and the
 * enabled flag, while subclasses supply InitContainer, Init, Show and Hide. Destroy tears down
 * timers and logic-event listeners registered against the object. Helper methods find children
 * under the root and wrap existing or cloned child objects into IGroup instances.
 */
using UnityEngine;

/// <summary>
/// 控制控制器的基类
/// </summary>
public abstract class IControlContiner
{
    /// <summary>
    /// Set by InitContainer or InitGroup; the GetChild helpers need it set first.
    /// </summary>
    protected GameObject m_UIGameObj;
    protected Transform m_CachedTrans;
    /// <summary>
    /// Written only by subclasses' Show and Hide and by Destroy.
    /// </summary>
    protected bool m_Enabled;

    /// <summary>
    /// 取得控制器状态
    /// </summary>
    public bool Enabled
    {
        get { return m_Enabled; }
    }

    public abstract void InitContainer(GameObject prefab);
    protected abstract void Init();
    public abstract void Show();
    public abstract void Hide();
    public virtual void Destroy()
    {
        // Order: mark disabled, drop timers and event listeners tied to this object, then run the
        // OnDestroy hook. Subclass overrides call base.
        m_Enabled = false;
        TimerManager.Instance.DestroyByTarget(this);
        LogicEventDispatcher.Instance.RemoveListener(this);
        OnDestroy();
    }
    protected virtual void OnShow() { }
    protected virtual void OnHide() { }
    protected virtual void OnDestroy() { }

    public void SetEnabled(bool enabled)
    {
        // Routes through Show and Hide, so for views the stack bookkeeping in ActiveShow and
        // ActiveHide still applies.
        if (enabled)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    protected void AddLogicEventListener(LogicEventType eventType)
    {
        // Registers this object's OnReceiveLogicEvent; Destroy removes every listener tied to the
        // object, so unregistering by hand is needed only before that.
        LogicEventDispatcher.Instance.AddListener(eventType, OnReceiveLogicEvent);
    }

    protected void RemoveLogicEventListener(LogicEventType eventType)
    {
        LogicEventDispatcher.Instance.RemoveListener(eventType, OnReceiveLogicEvent);
    }

    public virtual void OnReceiveLogicEvent(EventPackage package)
    {

    }

    protected T GetChild<T>(string childPath) where T : MonoBehaviour
    {
        // The typed lookup starts from the cached transform, and the untyped ones start from the
        // root GameObject.
        return UIHelper.GetChild<T>(m_CachedTrans, childPath);
    }

    protected GameObject GetChild(string childPath)
    {
        return UIHelper.GetChild(m_UIGameObj, childPath);
    }

    public GameObject GetChildByPath(string childPath)
    {
        return UIHelper.GetChild(m_UIGameObj, childPath);
    }

    /// <summary>
    /// 克隆出一份模板
    /// </summary>
    /// <param name="template"></param>
    /// <returns></returns>
    private GameObject CloneTemplate(GameObject template)
    {
        if (template == null)
        {
            return null;
        }
        GameObject clonedObj = GameObject.Instantiate(template) as GameObject;
        // The clone gets the template's parent, local position and local scale after
        // instantiation, so it sits as a sibling of the template.
        clonedObj.transform.parent = template.transform.parent;
        clonedObj.transform.localPosition = template.transform.localPosition;
        clonedObj.transform.localScale = template.transform.localScale;
        return clonedObj;
    }

    /// <summary>
    /// 将指定GameObject构造成分组（给动态构造使用）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    protected T CreateGroup<T>(GameObject obj) where T : IGroup
    {
        if (obj == null)
        {
            Debug.LogWarning("Create group error.obj is null");
            return null;
        }
        T t = System.Activator.CreateInstance<T>();
        t.InitContainer(obj);
        return t;
    }

    /// <summary>
    /// 将指定GameObject构造成分组（给自动构造使用）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="ownerContainer"></param>
    /// <param name="obj"></param>
    /// <returns></returns>
    protected T CreateGroup<T>(IControlContiner ownerContainer, GameObject obj) where T : IGroup
    {
        if (obj == null)
        {
            Debug.LogWarning("Create group error.obj is null");
            return null;
        }
        T t = System.Activator.CreateInstance<T>();
        // Unlike the single-argument overload, this calls InitGroup, so the group's Init override
        // receives the owner container.
        t.InitGroup(ownerContainer, obj);
        return t;
    }

    /// <summary>
    /// 克隆指定GameObject，构造分组（给动态构造使用）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="template"></param>
    /// <returns></returns>
    protected T CloneGroup<T>(GameObject template) where T : IGroup
    {
        // A null template gives null, and no group is created.
        GameObject obj = CloneTemplate(template);
        if (obj == null)
        {
            return null;
        }
        T t = System.Activator.CreateInstance<T>();
        t.InitContainer(obj);
        return t;
    }

    /// <summary>
    /// 克隆指定GameObject，构造分组（给自动构造使用）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="ownerContainer"></param>
    /// <param name="template"></param>
    /// <returns></returns>
    protected T CloneGroup<T>(IControlContiner ownerContainer, GameObject template) where T : IGroup
    {
        GameObject obj = CloneTemplate(template);
        if (obj == null)
        {
            return null;
        }
        T t = System.Activator.CreateInstance<T>();
        t.InitGroup(ownerContainer, obj);
        return t;
    }
}
