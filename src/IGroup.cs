/*
 * Wraps a child GameObject of a container as a subcomponent that can be shown and hidden without
 * touching GUIManager's stacks. Show activates the object before OnShow, and Hide calls OnHide
 * before deactivating it. InitContainer and InitGroup are separate entry points that run different
 * Init overloads.
 */
using UnityEngine;

/// <summary>
/// 分组类
/// </summary>
public class IGroup : IControlContiner
{
    public sealed override void InitContainer(GameObject prefab)
    {
        m_UIGameObj = prefab;
        m_CachedTrans = m_UIGameObj.transform;
        Init();
    }

    protected override void Init()
    {
    }

    public sealed override void Show()
    {
        m_Enabled = true;
        m_UIGameObj.SetActive(true);
        OnShow();
    }

    public sealed override void Hide()
    {
        m_Enabled = false;
        OnHide();
        m_UIGameObj.SetActive(false);
    }

    public sealed override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// 初始化Container
    /// 以container的控制面为当前域（如全局事件是分发在container域的）
    /// </summary>
    /// <param name="ownerContainer"></param>
    /// <param name="prefab"></param>
    public void InitGroup(IControlContiner ownerContainer, GameObject prefab)
    {
        m_UIGameObj = prefab;
        m_CachedTrans = m_UIGameObj.transform;
        // Only the Init overload that takes the owner runs here; the parameterless Init is
        // skipped.
        Init(ownerContainer);
    }

    protected virtual void Init(IControlContiner ownerContainer)
    {
    }
}
