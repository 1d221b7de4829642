/*
 * Lazily creates a single manager that owns one ProtocolSeralizer and four connection objects for
 * login, game, battle and chat, and forwards lifecycle calls to them. Until Init runs,
 * GetSeralizer returns null and each broadcast method does nothing, because every connection field
 * is null-checked. The broadcasts always visit the connections in the same order: login, game,
 * battle, chat.
 */
using UnityEngine;

public class NetworkManager
{
    private bool m_IsInit;

    private ProtocolSeralizer m_Seralizer;

    private LoginNetConnect m_LoginNet;

    private GameNetConnect m_GameNet;

    private BattleNetConnect m_BattleNet;
    
    private ChatNetConnect m_ChatNet;

    #region Properties

    private static NetworkManager m_Instance = null;

    /// <summary>
    /// Created on first access. Construction does not call Init, so IsInit stays false and every
    /// connection stays null until Init is called.
    /// </summary>
    public static NetworkManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new NetworkManager();
            }
            return m_Instance;
        }
    }

    public bool IsInit
    {
        get { return m_IsInit; }
    }

    public LoginNetConnect LoginNet
    {
        get { return m_LoginNet; }
    }

    public GameNetConnect GameNet
    {
        get { return m_GameNet; }
    }

    public BattleNetConnect BattleNet
    {
        get { return m_BattleNet; }
    }
    
    public ChatNetConnect ChatNet
    {
        get { return m_ChatNet; }
    }

    #endregion

    #region Public Functions

    /// <summary>
    /// Calling Init again replaces the serializer and all four connections with new objects without
    /// disconnecting the previous ones.
    /// </summary>
    public void Init()
    {
        m_IsInit = true;
        m_Seralizer = new ProtocolSeralizer();
        m_LoginNet = new LoginNetConnect();
        m_GameNet = new GameNetConnect();
        m_BattleNet = new BattleNetConnect();
        m_ChatNet = new ChatNetConnect();
    }

    public ProtocolSeralizer GetSeralizer()
    {
        return m_Seralizer;
    }

    /// <summary>
    /// Each created connection is disconnected in turn. Connections that Init has not yet created
    /// are skipped rather than failing.
    /// </summary>
    public void Disconnect()
    {
        if (m_LoginNet != null)
            m_LoginNet.Disconnect();
        if (m_GameNet != null)
            m_GameNet.Disconnect();
        if (m_BattleNet != null)
            m_BattleNet.Disconnect();
        if (m_ChatNet != null)
            m_ChatNet.Disconnect();
    }

    /// <summary>
    /// Forwards the tick to each created connection in the fixed order, so per-connection update
    /// work happens only when this method is driven.
    /// </summary>
    public void Update()
    {
        if (m_LoginNet != null)
            m_LoginNet.Update();
        if (m_GameNet != null)
            m_GameNet.Update();
        if (m_BattleNet != null)
            m_BattleNet.Update();
        if (m_ChatNet != null)
            m_ChatNet.Update();
    }

    /// <summary>
    /// Pause and resume are only forwarded here; each connection class decides how to react.
    /// </summary>
    public void OnPauseBackground()
    {
        if (m_LoginNet != null)
            m_LoginNet.OnPauseBackground();
        if (m_GameNet != null)
            m_GameNet.OnPauseBackground();
        if (m_BattleNet != null)
            m_BattleNet.OnPauseBackground();
        if (m_ChatNet != null)
            m_ChatNet.OnPauseBackground();
    }

    public void OnResumeBackground()
    {
        if (m_LoginNet != null)
            m_LoginNet.OnResumeBackground();
        if (m_GameNet != null)
            m_GameNet.OnResumeBackground();
        if (m_BattleNet != null)
            m_BattleNet.OnResumeBackground();
        if (m_ChatNet != null)
            m_ChatNet.OnResumeBackground();
    }

    /// <summary>
    /// Forwards the quit to each created connection, while the objects themselves stay referenced
    /// by this manager.
    /// </summary>
    public void ExitGame()
    {
        if (m_LoginNet != null)
            m_LoginNet.ExitGame();
        if (m_GameNet != null)
            m_GameNet.ExitGame();
        if (m_BattleNet != null)
            m_BattleNet.ExitGame();
        if (m_ChatNet != null)
            m_ChatNet.ExitGame();
    }

    #endregion
}
