using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// 游戏状态基类
/// Enter runs PreLoad, loads m_SceneName, then LoadSceneFinished, which starts the state's logic
/// through OnLogicStart.
/// </summary>
public abstract class GameState
{
    /// <summary>
    /// Scene loaded on Enter; each state sets it in PreLoad.
    /// </summary>
    protected string m_SceneName;

    protected bool m_IsLoadFinished;

    private Coroutine m_LoadSceneCoroutine;

    public bool IsLoadFinished
    {
        get { return m_IsLoadFinished; }
    }

    /// <summary>
    /// The scene loads as a coroutine on GameMain, so LoadSceneFinished runs in a later frame.
    /// </summary>
    public virtual void Enter()
    {
        m_IsLoadFinished = false;
        PreLoad();
        m_LoadSceneCoroutine = GameMain.Instance.StartCoroutine(LoadScene());
    }

    /// <summary>
    /// Stops a scene load still running, so a state left early never starts its logic, and
    /// destroys the views of this state. The UI stack is kept.
    /// </summary>
    public virtual void Exit()
    {
        if (m_LoadSceneCoroutine != null)
        {
            GameMain.Instance.StopCoroutine(m_LoadSceneCoroutine);
            m_LoadSceneCoroutine = null;
        }
        GUIManager.Instance.DestroyAllView();
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Shows the loading view; OnLogicStart, or the state itself, hides it.
    /// </summary>
    protected virtual void PreLoad()
    {
        GUIManager.Instance.ShowView<LoadingView>();
    }

    protected virtual void LoadSceneFinished(params object[] args)
    {
        OnLogicStart(args);
    }

    protected virtual void OnLogicStart(params object[] args)
    {
        m_IsLoadFinished = true;
        GUIManager.Instance.HideView<LoadingView>();
    }

    private IEnumerator LoadScene()
    {
        yield return SceneManager.LoadSceneAsync(m_SceneName);
        m_LoadSceneCoroutine = null;
        LoadSceneFinished();
    }
}
