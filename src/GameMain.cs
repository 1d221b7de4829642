/*
 * Persistent root object that boots the client and runs its state machine. Awake adds the manager
 * components, and Start then walks a chain: it shows InitView, copies the client config into
 * CommonDefine and initializes the SDK, whose callback either starts the loop or offers to quit.
 * The loop registers one instance of each game state in m_GlobalGameStates and switches between
 * them with EnterGameState, which exits the current state before entering the next. Update ticks
 * the network and logic managers once they are initialized, then the current state. ResetGame
 * tears everything down and rebuilds the states when the account changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameMain : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null before the object wakes and after
    /// it is destroyed.
    /// </summary>
    private static GameMain m_Instance = null;

    public static GameMain Instance
    {
        get
        {
            return m_Instance;
        }
    }
    /// <summary>
    /// Registry of state instances, at most one per exact type; GetGameState and EnterGameState
    /// only find states added here.
    /// </summary>
    private List<GameState> m_GlobalGameStates = new List<GameState>();
    /// <summary>
    /// 当前游戏激活状态
    /// </summary>
    private GameState m_CurGameState;
    /// <summary>
    /// 上一游戏状态
    /// </summary>
    private GameState m_LastGameState;
    public GameState CurrentState { get { return m_CurGameState; } }
    public GameState LastGameState { get { return m_LastGameState; } }

    private ResourcesUpdater m_ResUpdater;
    public ResourcesUpdater ResUpdater
    {
        get { return m_ResUpdater; }
    }


    [HideInInspector]
    public string ObbDownloadKey;
    /// <summary>
    /// 程序执行入口
    /// </summary>
    private void Awake()
    {
        m_Instance = this;
        // Keeps this object and the components added below alive across scene changes, so the
        // managers survive the scene switches between states.
        DontDestroyOnLoad(gameObject);
        Application.targetFrameRate = 60;

        //初始化画质
        QualityManager.Instance.InitQuality();

        //必须的addcomponent
        gameObject.AddComponent<DownloadManager>();
        gameObject.AddComponent<OTADownloadManager>();
        gameObject.AddComponent<DataManager>();
        gameObject.AddComponent<HttpServer>();
        gameObject.AddComponent<TimerManager>();
        gameObject.AddComponent<GUIManager>();

        //获取DeviceId
        CommonDefine.DeviceId = QTGameSdk.GetDeviceId();
        Debuger.Log("Get DeviceId@" + CommonDefine.DeviceId);
    }

    private void Start()
    {
        gameObject.AddComponent<DebugBox>();
        PrepareGameLoop();
    }

    #region 游戏主体循环
    //准备主循环
    private void PrepareGameLoop()
    {
        Debuger.Log("GameMain@PrepareGameLoop...");

        //显示游戏提示界面，检测环境等等
        GUIManager.Instance.ShowView<InitView>();

        //准备就绪,开始解析配置
        ParseClientConfig();
    }
    //解析客户端clientconfig
    private void ParseClientConfig()
    {
        Debuger.Log("GameMain: Init@ ParseClientConfig...");
        //流加载读取配置文件
        string ConfigStr = ResourcesManager.Instance.GetClientConfig();

        //转换为数据结构
        ClientDesc ClientConfigData = ClientDesc.Parse(ConfigStr)[0];
        // Only the first parsed entry is read, and its values are copied into CommonDefine statics
        // before InitSDK runs.
        CommonDefine.LocalVersion = ClientConfigData.m_LocalVersion;
        CommonDefine.ProtoVersion = ClientConfigData.m_ProtoVersion;
        CommonDefine.ServerKey = ClientConfigData.m_ServerKey;
        CommonDefine.ClientSkey = ClientConfigData.m_ClientSkey;
        CommonDefine.AppId = ClientConfigData.m_AppKey;
        CommonDefine.ChannelConfigUrl = ClientConfigData.m_ChannelConfigUrl;
        CommonDefine.BackChannelUrl1 = ClientConfigData.m_BackChannelUrl1;
        CommonDefine.BackChannelUrl2 = ClientConfigData.m_BackChannelUrl2;
        CommonDefine.Psp = ClientConfigData.m_DevAndroidPsp;
        InitSDK();
    }

    private void InitSDK()
    {
        Debuger.Log("GameMain: Init@ InitSDK...");
        //捕捉环境
        CommonDefine.SDKEnvironment = SDK_ENVIRONMENT.SyncLoginCer;

        // Sends true to InitView before starting the SDK and false in OnInitSDKFinish, bracketing
        // the asynchronous init.
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.InitSDK, true);

        //开始sdk初始化
        QTGameSdk.Init(OnInitSDKFinish);
    }

    /// <summary>
    /// Callback from QTGameSdk.Init: on success it continues into StartGameLoop, and on failure it
    /// hands QuitGame to InitView as the action to run.
    /// </summary>
    public void OnInitSDKFinish(bool isSucess)
    {
        Debuger.Log("GameMain: Init@ Init sdk finish...");
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.InitSDK, false);
        if (isSucess)
        {
            StartGameLoop();
        }
        else
        {

            LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.InitSDKFailed, new CommonObjectDelegate(QuitGame));
        }
    }

    /// <summary>
    /// Adapts QuitApplication to the params-object signature that CommonObjectDelegate expects.
    /// </summary>
    private void QuitGame(params object[] args)
    {
        QuitApplication();
    }

    //开始主游戏流程
    private void StartGameLoop()
    {
        Debuger.Log("GameMain: Init@ StartGameLoop...");

        //读取本地缓存，如果sdk返回登陆成功也会重新读取（针对换设备）
        GamePlayer.LoadClientCacheData();

        //初始化游戏状态
        InitGameStates();  

        //初始化通讯模块
        NetworkManager.Instance.Init();


        // InitGameStates must have registered the states before this call; otherwise GetGameState
        // returns null and no state is entered.
        EnterGameState<GameStart>();
    }
    //重置游戏，在更换账号的时候调用
    public void ResetGame()
    {
        Debuger.Log("GameMain: Reset@ ResetGame...");

        // Net logic handlers and message dispatching are removed before the sockets are dropped,
        // and timers, events, UI and data are cleared before the states are rebuilt.
        UnloadNetModule();

        NetworkManager.Instance.Disconnect();

        TimerManager.Instance.Clear();
        LogicEventDispatcher.Instance.Dispose();
        GUIManager.Instance.Release();
        DataManager.Instance.Reset();

        //初始化游戏状态
        InitGameStates();

        //进入游戏开始状态
        EnterGameState<GameStart>();

        GamePlayer.DestroyInstance();
    }

    private void UnloadNetModule()
    {
        Debuger.Log("UnloadNetModule...");
        NetMessageDispatcher.Instance.Clear();
        NetLogicManager.Instance.UnloadNetLogic<LoginNetLogic>();
        NetLogicManager.Instance.UnloadNetLogic<CommonNetLogic>();
        NetLogicManager.Instance.UnloadNetLogic<PlayerNetLogic>();
        NetLogicManager.Instance.UnloadNetLogic<BattleNetLogic>();
    }
    #endregion

    #region 游戏逻辑
    //添加需要全局管理生命周期的游戏状态
    private void InitGameStates()
    {
        // Each call creates fresh state objects, so a reset discards per-state fields such as
        // GameMenu's notice flag; m_CurGameState is kept, so the next EnterGameState still exits
        // the old instance.
        m_LastGameState = null;
        m_GlobalGameStates.Clear();
        AddGameSate<GameStart>();
        AddGameSate<GameMenu>();
        AddGameSate<GameBattle>();
        AddGameSate<GameBattleLoc>();
    }
    //添加需要全局管理的游戏状态
    public void AddGameSate<T>() where T : GameState
    {
        // Matching is by exact runtime type, so a subclass of T counts as a different state; a
        // duplicate request only writes a log.
        for (int i = 0; i < m_GlobalGameStates.Count; i++)
        {
            if (m_GlobalGameStates[i].GetType() == typeof(T))
            {
                Debuger.Log("GameMain: GameState is already exist...");
                return;
            }
        }

        // Activator.CreateInstance needs T to have a public parameterless constructor.
        T gameState = System.Activator.CreateInstance<T>();

        Debuger.Log("GameMain: add GameState@ " + typeof(T));

        m_GlobalGameStates.Add(gameState);
    }
    //进入游戏状态
    public void EnterGameState<T>() where T : GameState
    {
        // Entering the state that is already current exits and re-enters the same instance and
        // records it as LastGameState as well; GameBattleLoc.RestartBattle uses this to restart.
        if (m_CurGameState != null)
        {
            m_LastGameState = m_CurGameState;
            m_CurGameState.Exit();
        }
        T curGameState = GetGameState<T>();

        if (curGameState != null)
        {
            m_CurGameState = curGameState;
            m_CurGameState.Enter();
        }
    }
    //查询游戏逻辑状态
    public T GetGameState<T>() where T : GameState
    {
        // Uses the same exact type match as AddGameSate and returns null with a log when T was
        // never added.
        for (int i = 0; i < m_GlobalGameStates.Count; i++)
        {
            if (m_GlobalGameStates[i].GetType() == typeof(T))
            {
                return m_GlobalGameStates[i] as T;
            }
        }

        Debuger.Log("GameMain: GameState is not add GameMain@ " + typeof(T));

        return null;
    }
    //是否是指定游戏状态
    public bool IsGameState<T>() where T : GameState
    {
        if (m_CurGameState == null)
        {
            return false;
        }

        // Unlike GetGameState, this uses is, so a subclass of T also counts.
        if (m_CurGameState is T)
        {
            return true;
        }

        return false;
    }
    #endregion  

    #region Debug

    /// <summary>
    /// 设置调试环境
    /// </summary>
    public void SetDebugEnvironment()
    {
        // Both logging and the FPS display follow DefineManager's debug flag.
        Debuger.EnableLog = DefineManager.Instance.IsDebug();

        //只有debug情况才加载
        if (DefineManager.Instance.IsDebug())
        {
            gameObject.AddComponent<ShowFps>();
        }
    }
    #endregion

    public ResourcesUpdater InitResUpdater()
    {
        // Adds a ResourcesUpdater on the first call; later calls return the same component, and
        // ResUpdater stays null until that first call.
        if (m_ResUpdater == null)
        {
            m_ResUpdater = gameObject.AddComponent<ResourcesUpdater>();
        }

        return m_ResUpdater;
    }
    #region Unity Method

    //此方法按照出厂的帧数调用
    private void Update()
    {
        // NetworkManager and NetLogicManager are only ticked once IsInit is true, and
        // NetworkManager.Init is called in StartGameLoop after the SDK step.
        if (NetworkManager.Instance.IsInit)
        {
            NetworkManager.Instance.Update();
            NetLogicManager.Instance.Update();
        }

        if (m_CurGameState != null)
        {
            m_CurGameState.Update();
        }
    }

    /// <summary>
    /// Pause and resume are forwarded to NetworkManager for going into and coming back from the
    /// background.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            NetworkManager.Instance.OnPauseBackground();
        }
        else
        {
            NetworkManager.Instance.OnResumeBackground();
        }
    }

    private void OnDestroy()
    {
        Debuger.Log("GameMain is over...");
        UnLoad();
    }

    //硬件退出键，手机home键等，如果不是正常退出游戏，请求了服务器没有返回的请求导致服务器不能正常关闭也挂起
    private void OnApplicationQuit()
    {
        NetworkManager.Instance.ExitGame();
    }

    private void UnLoad()
    {
        m_Instance = null;
    }

    #endregion

    public void ExitGame()
    {

    }

    public void QuitApplication()
    {
        Application.Quit();
    }

}
