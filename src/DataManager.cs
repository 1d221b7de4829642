/*
 * Owns one instance of every config container and loads them one per frame in a coroutine,
 * reporting progress through logic events. Awake sets the static instance before it creates the
 * containers, because each container's base constructor registers itself through
 * DataManager.Instance; that registration order becomes the load order. InitConfig starts loading,
 * or calls the callback at once when IsInit is already set. Reset clears the flag, so the next
 * InitConfig reloads every registered container.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DataManager : MonoBehaviour {

    private ItemDescContianer m_ItemDescContainer;

    private BillboardDescContainer m_BillboardDescContainer;

    private BirthGiveDescContainer m_BirthGiveDescContainer;

    private SkinDescContianer m_SkinDescContainer;

    private GrowUpDescContianer m_GrowUpDescContainer;

    private StoreDescContianer m_StoreDescContainer;

    private BattlefieldDescContianer m_BattlefieldDescContainer;

    private GlobalDescContianer m_GlobalDescContainer;

    private LanguageDescContainer m_LanguageDescContainer;

    private FaceDescContainer m_FaceDescContainer;

    private ProvincialDescContainer m_ProvincialDescContainer;

    private ExpDescContianer m_ExpDescContianer;

    private RankDescContainer m_RankDescContainer;

    private RankedGameContainer m_RankedGameContainer;

    private RankedAwardContainer m_RankedAwardContainer;

    private RankedJoinAwardContainer m_RankedJoinAwardContainer;

    private ErrorCodeDescContainer m_ErrorCodeDescContainer;

    /// <summary>
    /// InitFinished sets this flag and Reset clears it; InitConfig checks it to skip reloading.
    /// </summary>
    private bool m_IsInit;

    private SignInDescContainer m_SignInDescContainer;

    private GetSignInDescContainer m_GetSignInDescContainer;

    private FilterWordDescContianer m_FilterWordContainer;

    /// <summary>
    /// Holds only the most recent InitConfig callback. It is cleared after it runs, so it fires
    /// once.
    /// </summary>
    private CommonVoidDelegate m_InitFinishCallBack;

    /// <summary>
    /// Container constructors fill this list through Register during Awake, and LoadConfig walks it
    /// in that order.
    /// </summary>
    private List<DescContianer> m_DescContainerList = new List<DescContianer>();

    /// <summary>
    /// Assigned in Awake, so it reads as null until this component has woken.
    /// </summary>
    private static DataManager m_Instance = null;
    public static DataManager Instance
    {
        get
        {
            return m_Instance;
        }
    }
    public ItemDescContianer ItemDescContainer
    {
        get
        {
            return m_ItemDescContainer;
        }
    }

    public BillboardDescContainer BillboardDescContainer
    {
        get
        {
            return m_BillboardDescContainer;
        }
    }

    public BirthGiveDescContainer BirthGiveDescContainer {
        get {
            return m_BirthGiveDescContainer;
        }
    }

    public SkinDescContianer SkinDescContainer
    {
        get
        {
            return m_SkinDescContainer;
        }
    }

    public GrowUpDescContianer GrowUpDescContainer
    {
        get
        {
            return m_GrowUpDescContainer;
        }
    }

    public StoreDescContianer StoreDescContainer
    {
        get
        {
            return m_StoreDescContainer;
        }
    }

    public BattlefieldDescContianer BattlefieldDescContainer
    {
        get
        {
            return m_BattlefieldDescContainer;
        }
    }

    public GlobalDescContianer GlobalDescContainer
    {
        get
        {
            return m_GlobalDescContainer;
        }
    }

    public LanguageDescContainer LanguageContainer
    {
        get
        {
            return m_LanguageDescContainer;
        }
    }

    public FaceDescContainer FaceDescContainer
    {
        get
        {
            return m_FaceDescContainer;
        }
    }

    public ProvincialDescContainer ProvincialContainer
    {
        get {
            return m_ProvincialDescContainer;
        }
    }

    public ExpDescContianer ExpDescContianer
    {
        get {
            return m_ExpDescContianer;
        }
    }

    public RankDescContainer RankDescContainer
    {
        get {
            return m_RankDescContainer;
        }
    }

    public RankedGameContainer RankedGameContainer {
        get {
            return m_RankedGameContainer;
        }
    }

    public RankedAwardContainer RankedAwardContainer {
        get {
            return m_RankedAwardContainer;
        }
    }

    public RankedJoinAwardContainer RankedJoinAwardContainer {
        get {
            return m_RankedJoinAwardContainer;
        }
    }

    public ErrorCodeDescContainer ErrorCodeDescContainer {
        get {
            return m_ErrorCodeDescContainer;
        }
    }

    //结束状态
    public bool IsInit
    {
        get
        {
            return m_IsInit;
        }
    }

    public SignInDescContainer SignInDescContainer {
        get {
            return m_SignInDescContainer;
        }
    }

    public GetSignInDescContainer GetSignInDescContainer {
        get {
            return m_GetSignInDescContainer;
        }
    }

    public FilterWordDescContianer FilterWordContainer {
        get {
            return m_FilterWordContainer;
        }
    }

    private void Awake() {
        // This must come before the constructors below: each DescContianer constructor calls
        // DataManager.Instance.Register, which needs this instance to be set.
        m_Instance = this;
        
   
        // The construction order here sets the order in which containers are loaded and progress
        // is reported.
        m_ItemDescContainer = new ItemDescContianer ();

        m_BillboardDescContainer = new BillboardDescContainer();

        m_SkinDescContainer = new SkinDescContianer ();

        m_GrowUpDescContainer = new GrowUpDescContianer ();

        m_GlobalDescContainer = new GlobalDescContianer ();

        m_LanguageDescContainer = new LanguageDescContainer ();

        m_StoreDescContainer = new StoreDescContianer ();

        m_BattlefieldDescContainer = new BattlefieldDescContianer ();

        m_ErrorCodeDescContainer = new ErrorCodeDescContainer ();

        m_BirthGiveDescContainer = new BirthGiveDescContainer ();

        m_ProvincialDescContainer = new ProvincialDescContainer ();

        m_ExpDescContianer = new ExpDescContianer ();

        m_FaceDescContainer = new FaceDescContainer ();

        m_RankDescContainer = new RankDescContainer ();

        m_RankedGameContainer = new RankedGameContainer ();

        m_RankedAwardContainer = new RankedAwardContainer ();

        m_RankedJoinAwardContainer = new RankedJoinAwardContainer ();

        m_SignInDescContainer = new SignInDescContainer();

        m_GetSignInDescContainer = new GetSignInDescContainer ();

        m_FilterWordContainer = new FilterWordDescContianer ();
    }

    public void Register(DescContianer descContainer)
    {
        // Skips a container that is already in the list, so each one loads once per LoadConfig
        // run.
        if (!m_DescContainerList.Contains(descContainer))
        {
            m_DescContainerList.Add(descContainer);
        }
    }

    public void InitConfig(CommonVoidDelegate callBack)
    {
        // A call made before loading ends replaces any stored callback that has not run yet; only
        // the stored callback is invoked.
        m_InitFinishCallBack = callBack;
        if (m_IsInit)
        {
            InitFinished();
        }
        else
        {
            // When not yet loaded, loading runs across several frames, so the callback fires later
            // rather than during this call.
            StartCoroutine(LoadConfig());
        }
    }

    private IEnumerator LoadConfig()
    {
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ConfigInitProgress, 0f);
        // One progress step for the define config plus one per container. With three containers
        // the total is 4, and the reported values are 0, 0.25, 0.5, 0.75 and 1.0.
        int total = m_DescContainerList.Count + 1;
        bool result = DefineManager.Instance.ParseDefineConfig();
        // A failed define parse throws, which ends the coroutine before InitFinished, so IsInit
        // stays false and the callback never runs.
        if (!result)
        {
            throw new System.ArgumentNullException("Client defineDesc parse error! Cannot enter game!");
        }
        // Yields a frame between steps, which spreads the loading over several frames after each
        // progress event.
        yield return null;
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ConfigInitProgress, 1.0f / total);
        for (int i = 0; i < m_DescContainerList.Count; i++)
        {
            m_DescContainerList[i].Load();
            // i + 2 counts the define step plus this container, so the last container reports
            // exactly 1.
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ConfigInitProgress, (i + 2.0f) / total);
            yield return null;
        }
        InitFinished();
    }

    private void InitFinished()
    {
        // Set before the callback runs, so code inside the callback already sees IsInit as true.
        m_IsInit = true;
        if (m_InitFinishCallBack != null)
        {
            m_InitFinishCallBack();
            // Cleared after the call, so a later InitFinished does not run the same callback a
            // second time.
            m_InitFinishCallBack = null;
        }
    }

    /// <summary>
    /// After Reset, each container keeps its loaded data until the next InitConfig, whose
    /// LoadConfig calls Load again and replaces every dictionary.
    /// </summary>
    public void Reset()
    {
        //重置为未初始化状态以便下次使用时再初始化
        m_IsInit = false;
        //lazy Contianer是初始化时生成需要reset重置掉
        DisposeLazyContianer();
    }

    private void DisposeLazyContianer()
    {

    }
}
