using UnityEngine;

/// <summary>
/// UI 界面 基类
/// </summary>
public abstract class IView : IControlContiner
{
    #region 方法
    /// <summary>
    /// 当接受到Android导航栏ESC按钮事件时的回调方法。
    /// </summary>
    public abstract EscapeState OnEscape();
    #endregion

    #region 字段
    protected StackMode m_StackMode;
    protected UILayer m_Layer = UILayer.Default;
    protected bool m_IsAudio = true;

    /// <summary>
    /// 是否需要执行Update函数：
    /// 默认为否，特殊界面需求使用可强制调用Update。
    /// </summary>
    public bool NeedUpdate = false;
    #endregion

    #region 属性
    /// <summary>
    /// 获取当前界面层 
    /// </summary>
    public UILayer Layer
    {
        get { return m_Layer; }
    }

    /// <summary>
    /// 获取当前界面栈模式
    /// </summary>
    public StackMode CurStatckMode
    {
        get { return m_StackMode; }
    }

    /// <summary>
    /// 获取当前界面是否有音效
    /// </summary>
    public bool IsAudio
    {
        get { return m_IsAudio; }
    }
    #endregion


    /// <summary>
    /// 构造函数
    /// </summary>
    protected IView() { }


    #region 继承方法
    /// <summary>
    /// 初始化UI容器
    /// </summary>
    /// <param name="prefab">Prefab.</param>
    public sealed override void InitContainer(GameObject prefab)
    {
        m_UIGameObj = prefab;
        m_CachedTrans = m_UIGameObj.transform;
        // Every view is attached under the NGUI main UI camera at origin and unit scale, so
        // prefabs are laid out relative to it.
        m_CachedTrans.parent = UICamera.mainCamera.transform;
        m_CachedTrans.localPosition = Vector3.zero;
        m_CachedTrans.localScale = Vector3.one;
        Init();
        // Runs after Init, so panels created in Init also get their depth shifted.
        ApplyLayer();
    }

    protected override void Init()
    {
    }

    /// <summary>
    /// 启用界面
    /// </summary>
    public sealed override void Show()
    {
        ActiveShow(true);
    }

    /// <summary>
    /// 激活显示
    /// </summary>
    public void ActiveShow(bool isActive)
    {
        // Every show joins the back-key order, but only a user-initiated show (isActive true)
        // enters the history stack.
        GUIManager.Instance.PushOrderStack(this);
        if (isActive)
        {
            GUIManager.Instance.PushUI(this);
        }
        // The open sound plays only for user shows on layers below Pop.
        if (isActive && IsAudio && m_Layer < UILayer.Pop)
        {
            AudioManager.Instance.Play2DSound("open");

        }
        m_Enabled = true;
        m_UIGameObj.SetActive(true);
        OnShow();
    }

    /// <summary>
    /// 禁用界面
    /// </summary>
    public sealed override void Hide()
    {
        ActiveHide(true);
    }

    /// <summary>
    /// 激活隐藏
    /// </summary>
    public void ActiveHide(bool isActive)
    {
        GUIManager.Instance.PopOrderStack(this);

        m_Enabled = false;
        OnHide();
        m_UIGameObj.SetActive(false);
        if (isActive)
        {
            // Only a user-initiated hide pops the history and re-shows the previous view.
            GUIManager.Instance.PopUI(this);
        }
    }

    /// <summary>
    /// 更新其界面元素方法
    /// 默认不执行，NeedUpdate为true时由GUIManager每帧调用
    /// </summary>
    public virtual void Update()
    {

    }

    /// <summary>
    /// 销毁
    /// </summary>
    public sealed override void Destroy()
    {
        base.Destroy();
        GameObject.Destroy(m_UIGameObj);
    }

    #endregion

    #region 私有函数
    /// <summary>
    /// 应用界面层
    /// </summary>
    private void ApplyLayer()
    {
        UIPanel panel = m_UIGameObj.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.depth = (int )m_Layer;//根
        }

        UIPanel[] panels = m_UIGameObj.GetComponentsInChildren<UIPanel>(true);
        for (int i = 0; i < panels.Length; ++i)
        {
            if (panels[i].gameObject != m_UIGameObj)
            {
                // Child panels keep their relative depth offset from the root; e.g. a child at 2
                // under layer 100 becomes 102. Calling this twice would add the layer again.
                panels[i].depth += (int)m_Layer;//相对于根
            }
        }
    }
    #endregion

}
