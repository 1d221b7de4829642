/*
 * Keeps every created UI view in a list, building each one on first request from a prefab loaded
 * under its type name and reusing it afterwards. Two stacks sit beside that list. The type stack
 * holds full-screen navigation: showing a view hides the previous top, and hiding the top reshows
 * the view below it. The order stack holds view instances in show order, and the Escape key
 * unwinds it from the top through each view's OnEscape. Awake must run before any other call,
 * because it sets Instance and creates the view list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;


/// <summary>
/// GUI管理类
/// </summary>
public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// 单例
    /// </summary>
    private static GUIManager m_Instance = null;
    /// <summary>
    /// Stays null until Awake runs; a later Awake replaces it with the newer component.
    /// </summary>
    public static GUIManager Instance
    {
        get { return m_Instance; }
    }

    /// <summary>
    /// 界面列表
    /// </summary>
    private List<IView> m_ViewList;

    /// <summary>
    /// UI堆栈
    /// </summary>
    private List<System.Type> m_UIStack = new List<Type>();

    /// <summary>
    /// 顺序堆栈
    /// </summary>
    private List<IView> m_OrderViewStack = new List<IView>();

    void Awake()
    {
        m_Instance = this;
        m_ViewList = new List<IView>();
    }

    /// <summary>
    /// 更新
    /// </summary>
    void LateUpdate()
    {
        // Runs after every Update of the frame and only drives views whose NeedUpdate flag is set
        // and that are currently enabled.
        for (int i = 0; i < m_ViewList.Count; ++i)
        {
            if (m_ViewList[i] != null &&
                m_ViewList[i].Enabled &&
                m_ViewList[i].NeedUpdate)
            {
                m_ViewList[i].Update();
            }
        }
    }

    /// <summary>
    /// 启用界面（面向对象）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public void ShowView<T>() where T : IView
    {
        // The full type name, namespace included, doubles as the prefab name and the GameObject
        // name.
        string viewName = typeof(T).ToString();
        IView view = GetView<T>();
        // A view that is already enabled is left alone, so Show is not repeated and nothing is
        // pushed onto the stacks a second time.
        if (view == null)
        {
            // A null result means the prefab was missing; nothing is added or shown, and no
            // exception is raised.
            view = CreateView<T>(viewName);
            if (view != null)
            {
                m_ViewList.Add(view);
                view.Show();
            }
        }
        else
        {
            if (!view.Enabled)
            {
                view.Show();
            }
        }
    }

    /// <summary>
    /// 启用界面（传参，面向对象）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="package"></param>
    public void ShowView<T>(EventPackage package) where T : IView
    {
        string viewName = typeof(T).ToString();
        IView view = GetView<T>();
        if (view == null)
        {
            view = CreateView<T>(viewName);
            if (view != null)
            {
                m_ViewList.Add(view);
                view.Show();
                // The package is delivered after Show, so OnShow has already run. If the view is
                // already enabled, the package is dropped; ReceiveLogicEvent delivers it in that
                // case.
                view.OnReceiveLogicEvent(package);
            }
        }
        else
        {
            if (!view.Enabled)
            {
                view.Show();
                view.OnReceiveLogicEvent(package);
            }
        }
    }

    /// <summary>
    /// 禁用界面（面向对象）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public void HideView<T>() where T : IView
    {
        IView view = GetView<T>();
        if (view != null && view.Enabled)
        {
            view.Hide();
        }
    }

    /// <summary>
    /// 显示入栈
    /// </summary>
    /// <param name="view"></param>
    public void PushUI(IView view)
    {
        // Overlay views never enter the type stack, so hiding them never reshows anything
        // underneath.
        if (view.CurStatckMode == StackMode.Overlay)
        {
            return;
        }
        else if (view.CurStatckMode == StackMode.FullOnly)
        {
            if (m_UIStack.Count > 0)
            {
                System.Type last = m_UIStack[m_UIStack.Count - 1];
                // Pushing the type already on top does nothing. Example: with [MainView], showing
                // a FullOnly SettingsView hides MainView and gives [MainView, SettingsView].
                if (last != view.GetType())
                {
                    IView lastView = GetView(last);
                    if (lastView != null)
                    {
                        // ActiveHide(false) hides the view and drops it from the order stack
                        // without calling PopUI, so its type stays in the stack to be reshown
                        // later.
                        lastView.ActiveHide(false);
                    }
               
                    m_UIStack.Add(view.GetType());
                }
            }
            else
            {
                m_UIStack.Add(view.GetType());
            }
        }
        else if (view.CurStatckMode == StackMode.OverMain)//解决同时弹出注册界面和提示界面，存入栈之后，都会关闭界面的BUG。
        {
            // With an empty stack an OverMain view is not recorded at all, unlike a FullOnly view.
            if (m_UIStack.Count > 0)
            {
                System.Type last = m_UIStack[m_UIStack.Count - 1];
                if (last != view.GetType())
                {
                    IView lastView = GetView(last);
                    if (lastView != null)
                    {
                        // Only a view of the same OverMain mode is hidden underneath; a FullOnly
                        // view below stays visible.
                        if (lastView.CurStatckMode == view.CurStatckMode)
                        {
                            lastView.ActiveHide(false);
                        }
                    }

                    m_UIStack.Add(view.GetType());
                }
            }
        }
    }
	
	private void LogStackView()
	{
		StringBuilder allStr = new StringBuilder();
		for(int i = 0; i < m_UIStack.Count; ++i)
		{
			allStr.Append(m_UIStack[i].Name);
			allStr.Append(":");
		}
	}

    /// <summary>
    /// 栈顶出栈
    /// </summary>
    /// <param name="view"></param>
    public void PopUI(IView view)
    {
        // Overlay views and an empty stack leave the type stack unchanged.
        if (view.CurStatckMode == StackMode.Overlay||m_UIStack.Count==0)
        {
            return;
        }

        // The top entry is removed even when it is not the hiding view's type; the view below is
        // reshown only when the hiding view was the top.
        System.Type last = m_UIStack[m_UIStack.Count - 1];
        m_UIStack.RemoveAt(m_UIStack.Count - 1);
        if (view.GetType() == last && m_UIStack.Count > 0)
        {
            //显示上一个
            System.Type viewObj = m_UIStack[m_UIStack.Count - 1];
            // The view below may have been destroyed, so it is recreated if needed. Example:
            // [MainView, SettingsView] and SettingsView hides, giving [MainView]; MainView is then
            // shown with ActiveShow(false), which does not push it again.
            IView topView = GetAndCreateView(viewObj);
            if (topView != null)
            {
                topView.ActiveShow(false);
            }
        }
			
		LogStackView();
    }

    /// <summary>
    /// 根据type获取已创建的界面对象, 若不存在,则创建
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public IView GetAndCreateView(System.Type typeObj)
    {
		// Unlike CreateView, this registers a newly built view in the list itself, but it does not
		// show it.
		IView iview = this.GetView(typeObj);
        if(iview == null) 
        {
            //当栈顶的view不存在时重新创建
            string viewName = typeObj.ToString();
            GameObject prefab = ResourcesManager.Instance.LoadUIPrefab(viewName);
            if (prefab == null)
            {
                Debuger.LogWarning("UI prefab's name must be equal to view name!");
                return null;
            }

            GameObject obj = GameObject.Instantiate(prefab) as GameObject;
            if (obj != null) 
            {
                obj.name = viewName;
				// The instance is created from the runtime type, so the type needs a parameterless
				// constructor.
				iview = Activator.CreateInstance(typeObj) as IView;
                iview.InitContainer(obj);
                m_ViewList.Add(iview);
            }
        }

        return iview;
    }

    /// <summary>
    /// 销毁指定界面
    /// </summary>
    /// <typeparam name="T"></typeparam>
    private void DestroyView<T>() where T : IView
    {
        // Removes the view from the list only; any entry for its type in the type stack stays.
        IView view = GetView<T>();
        if (view != null)
        {
            view.Destroy();
            m_ViewList.Remove(view);
        }
    }

    /// <summary>
    /// 销毁所有界面
    /// </summary>
    public void DestroyAllView()
    {
        // The order stack is cleared because its entries point at the views destroyed here; the
        // type stack is left as it is, and Release clears it.
        for (int i = m_ViewList.Count - 1; i >= 0; i--)
        {
            m_ViewList[i].Destroy();
        }
        m_OrderViewStack.Clear();
        m_ViewList.Clear();
    }

    /// <summary>
    /// 获取某个界面的活跃状态, 面向对象方式
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public bool IsViewEnabled<T>() where T : IView
    {
        IView view = GetView<T>();
        if (view != null)
        {
            return view.Enabled;
        }
        return false;
    }

    /// <summary>
    /// 获取某个界面的活跃状态
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public bool IsViewEnabled(string viewName)
    {
        // Compares the short type name, without namespace, and returns the first match; false if
        // no view of that name has been created.
        for (int i = 0; i < m_ViewList.Count; ++i)
        {
            if (m_ViewList[i].GetType().Name == viewName)
            {
                return m_ViewList[i].Enabled;
            }
        }
        return false;
    }

    /// <summary>
    /// 接受逻辑事件
    /// </summary>
    /// <param name="package"></param>
    public void ReceiveLogicEvent<T>(EventPackage package) where T : IView
    {
        // Delivered whether or not the view is enabled; a view that was never created gets
        // nothing.
        IView view = GetView<T>();
        if (view != null)
        {
            view.OnReceiveLogicEvent(package);
        }
    }

    public IView GetView<T>() where T : IView
    {
        for (int i = 0; i < m_ViewList.Count; ++i)
        {
            // The is check also matches subclasses, so the first view in creation order that
            // derives from T is returned.
            if (m_ViewList[i] is T)
            {
                return m_ViewList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 根据界面名字获取view
    /// </summary>
    /// <param name="viewName"></param>
    /// <returns></returns>
    public IView GetView(string viewName)
    {
        for (int i = 0; i < m_ViewList.Count; ++i)
        {
            if (m_ViewList[i].GetType().Name == viewName)
            {
                return m_ViewList[i];
            }
        }
        Debuger.Log("view : " + viewName + " is not exit !");
        return null;
    }

    IView GetView(Type type)
    {
        for (int i = 0; i < m_ViewList.Count; ++i)
        {
            // Requires the exact type; subclasses do not match, unlike GetView<T>.
            if ( m_ViewList[i].GetType() == type )
            {
                return m_ViewList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Does not add the view to the list; ShowView does that after a successful create.
    /// </summary>
    private IView CreateView<T>(string name) where T : IView
    {
        GameObject prefab = ResourcesManager.Instance.LoadUIPrefab(name);
        if (prefab == null)
        {
            Debuger.LogWarning("UI prefab's name must be equal to view name!");
            return null;
        }

        GameObject obj = GameObject.Instantiate(prefab) as GameObject;
        if (obj != null)
        {
            obj.name = name;
            T t = Activator.CreateInstance<T>();
            // For views, InitContainer parents the object to the UI camera, resets its position
            // and scale, then applies the layer depth.
            t.InitContainer(obj);
            return t;
        }
        return null;
    }

    /// <summary>
    /// 初始化UI堆栈
    /// </summary>
    public void InitUIStack()
    {
        if (m_UIStack.Count == 0)
        {
            // MainView becomes the bottom entry, so popping every other view eventually lands back
            // on it.
            m_UIStack.Add(typeof(MainView));//MainView第一界面
        }
    }

    /// <summary>
    /// 显示栈顶部界面
    /// </summary>
    public void ShowStackTopView()
    {
        if (m_UIStack.Count > 0)
        {
            System.Type typeObj = m_UIStack[m_UIStack.Count - 1];
            IView topView = GetAndCreateView(typeObj);
            if (topView != null)
            {
                // Uses ActiveShow(false) because the type is already on top, so pushing it again
                // is not wanted.
                topView.ActiveShow(false);
            }
        }
    }

    public void CacheStackView<T>() where T : IView
    {
        if (m_UIStack.Count == 0)
        {
            // Records the type without creating or showing the view; unlike PushUI, a duplicate
            // type can be added here.
            m_UIStack.Add(typeof(MainView));//MainView第一界面
        }
        m_UIStack.Add(typeof(T));
    }

    public bool IsCachedStackView<T>() where T : IView
    {
        if (m_UIStack.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < m_UIStack.Count; i++)
        {
            if (m_UIStack[i] == typeof(T))
            {
                return true;
            }
        }
        return false;
    }

    public int GetUIStackCount()
    {
        return this.m_UIStack.Count;
    }

    /// <summary>
    /// 当显示单独界面时
    /// </summary>
    /// <param name="view"></param>
    public void OnSingleViewShow(IView view)
    {
        //清空界面堆栈
        ClearUIStack();
        //添加新的界面
        m_UIStack.Add(view.GetType());
    }

    public void InsertSubView<T>() where T : IView
    {
        if (m_UIStack.Count > 0)
        {
            // Goes just above the bottom entry. Example: [MainView, A] becomes [MainView, T, A],
            // so hiding A reshows T instead of MainView.
            m_UIStack.Insert(1, typeof(T));
        }
    }




    /// <summary>
    /// 将界面添加到顺序堆栈里
    /// </summary>
    /// <param name="view"></param>
    public void PushOrderStack(IView view)
    {
        // Each instance appears at most once, so showing a view again does not stack it twice.
        if (view != null && !m_OrderViewStack.Contains(view))
        {
            m_OrderViewStack.Add(view);
        }
    }

    /// <summary>
    /// 从顺序堆栈里弹出界面
    /// </summary>
    /// <param name="view"></param>
    public void PopOrderStack(IView view)
    {
        if (view != null && m_OrderViewStack.Contains(view))
        {
            m_OrderViewStack.Remove(view);
        }
    }

    /// <summary>
    /// 隐藏顺序堆栈里最顶层的界面
    /// </summary>
    private void EscapeCurView()
    {
        if (m_OrderViewStack.Count == 0)
        {
            return;
        }

        EscapeState state = EscapeState.Hide;
        // Null or disabled entries are dropped silently. For an enabled top view, Hide removes it
        // and stops, Ignore removes it and tries the next view down, and any other state stops
        // with the view left in place.
        while (m_OrderViewStack.Count > 0)
        {
            IView view = m_OrderViewStack[m_OrderViewStack.Count - 1];
            if (view != null && view.Enabled)
            {
                state = view.OnEscape();
                
                if (state == EscapeState.Hide)
                {
                    m_OrderViewStack.Remove(view);
                    break;
                }
                else if (state == EscapeState.Ignore)
                {
                    m_OrderViewStack.Remove(view);
                }
                else
                {
                    break;
                }
            }
            else
            {
                m_OrderViewStack.Remove(view);
            }
        }
    }

    public void ClearUIStack()
    {
        // Only the type stack is cleared; views and the order stack stay as they are.
        m_UIStack.Clear();
    }

    public void Release()
    {
        // The type stack is cleared first, then every view is destroyed and the view list and
        // order stack are emptied.
        ClearUIStack();
        DestroyAllView();
    }

    void Update()
    {
        // GetKeyUp is true only on the frame the key is released, so one press unwinds at most one
        // chain.
        if (Input.GetKeyUp(KeyCode.Escape))//获得逻辑按键
        {
            EscapeCurView();//退出按键操作
        }
    }


    public void PopExitGameView()
    {
        // OnExitGame is passed as the dialog callback.
        PopUIManager.Instance.ShowDialog("ExitGame", OnExitGame);
    }

    void OnExitGame(params object[] args)
    {
        GameMain.Instance.QuitApplication();
    }
}
