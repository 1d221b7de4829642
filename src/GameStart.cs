/*
 * Runs the startup sequence as a chain of asynchronous callbacks. After the scene loads, it
 * registers the network logic modules and downloads the channel config. It picks the channel
 * matching CommonDefine.Psp, downloads that channel's version config and copies its values into
 * CommonDefine. It then prepares and checks resources through ResourcesUpdater events, initialises
 * DownloadManager and the data configs, and asks an HTTP endpoint for the login server address
 * before connecting to it. Each stage starts only from the previous stage's callback, and most
 * failures report to InitView or a popup with a delegate that restarts that stage.
 */
using UnityEngine;
using System.Collections;
using System;

public class GameStart : GameState
{
    /// <summary>
    /// Taken from GameMain, or created there, in PrepareResources; CheckResVersion runs only from
    /// this updater's event, so it is always set by then.
    /// </summary>
    ResourcesUpdater m_ResUpdater;

    public GameStart(): 
        base()
    {

    }

    /// <summary>
    /// InitView is shown first because every later stage reports progress and errors to it through
    /// SendLogicEventForce&lt;InitView&gt;.
    /// </summary>
    protected override void PreLoad()
    {
        GUIManager.Instance.ShowView<InitView>();
        m_SceneName = "GameStart";
    }

    /// <summary>
    /// Net logic is registered before any request goes out; the scene arguments are ignored.
    /// </summary>
    protected override void LoadSceneFinished(params object[] args)
    {
        InitNetModule();
        LoadChannelConfig();
    }

    void InitConfigFinished()
    {
        Debuger.Log("GameStart: InitConfigFinished...");    
        LoadChannelConfig();
    }

    void InitNetModule()
    {
        Debuger.Log("InitNetModule...");

        NetLogicManager.Instance.LoadNetLogic<LoginNetLogic>();
        NetLogicManager.Instance.LoadNetLogic<CommonNetLogic>();
        NetLogicManager.Instance.LoadNetLogic<BattleNetLogic>();
        NetLogicManager.Instance.LoadNetLogic<PlayerNetLogic>();
    }

    /// <summary>
    /// Sends GetChannelConfig with true before the request, and ParseChannelConfig sends it with
    /// false on the response. HttpServer tries ChannelConfigUrl, then BackChannelUrl1, then
    /// BackChannelUrl2, and passes the first successful text, or an empty string if all three fail.
    /// The retry delegates also enter here.
    /// </summary>
    void LoadChannelConfig()
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.GetChannelConfig, true);
        HttpServer.Instance.LoadHttpConfigMore(CommonDefine.ChannelConfigUrl, CommonDefine.BackChannelUrl1, CommonDefine.BackChannelUrl2, ParseChannelConfig);
    }

    void ParseChannelConfig(params object[] args)
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.GetChannelConfig, false);

        // An empty string means every channel URL failed, because HttpServer passes string.Empty
        // on error rather than null.
        if ((args == null) || (args.Length == 0)
            || ((string.IsNullOrEmpty(args[0].ToString())))
            )
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.ChannelGetFailed, new CommonObjectDelegate(ReTryLoadChannelConfig));
            return;
        }

        string xmlConfig = args[0].ToString();
        ChannelDesc channelDesc = null;
        ChannelDesc[] chanelArr = ChannelDesc.Parse(xmlConfig);

        // A linear search where the first entry whose m_Id equals CommonDefine.Psp wins. A null or
        // empty parse result, or no match, leaves channelDesc null and leads to ChannelNotDefine.
        if ((chanelArr != null) && (chanelArr.Length > 0))
        {
            for (int i = 0; i < chanelArr.Length; i++)
            {
                if (chanelArr[i].m_Id == CommonDefine.Psp)
                {
                    channelDesc = chanelArr[i];
                    break;
                }
            }
        }

        if (channelDesc != null)
        {
            // The Android config URL is used as the version config URL whatever platform is
            // running.
            CommonDefine.VersionConfigUrl = channelDesc.m_AndroidConfigUrl;
            LoadVersionConfig();
        }
        else
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.ChannelNotDefine, new CommonObjectDelegate(ReTryLoadChannelConfig), CommonDefine.Psp);
        }
    }

    void ReTryLoadChannelConfig(params object[] args)
    {
        LoadChannelConfig();
    }

    /// <summary>
    /// Unlike the channel config, this uses a single URL with no fallbacks.
    /// </summary>
    void LoadVersionConfig()
    {
        Debuger.Log("GameStart: LoadVersionConfig...");
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.GetVersionConfig, true);
        HttpServer.Instance.LoadHttpConfig(CommonDefine.VersionConfigUrl, ParseVersionConfig);
    }

    void ParseVersionConfig(params object[] args)
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.GetVersionConfig, false);

        if ((args == null) || (args.Length == 0)
            || ((string.IsNullOrEmpty(args[0].ToString())))
            )
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.GetVersionConfigFailed, new CommonObjectDelegate(ReTryLoadVersionConfig));
            return;
		}

		string xmlConfig = args[0].ToString();
		// Only the first parsed VersionDesc is used.
		VersionDesc versionDesc = VersionDesc.Parse(xmlConfig)[0];

        CommonDefine.DownloadUrl = versionDesc.m_DownloadUrl;
        CommonDefine.VersionLogUrl = versionDesc.m_VersionLogUrl;
        CommonDefine.ResUrl = versionDesc.m_ResUrl;
        CommonDefine.ServerInfoReqUrl = versionDesc.m_ServerInfoUrl;
        CommonDefine.BugReportUrl = versionDesc.m_BugReportUrl;
        CommonDefine.SdkLoginUrl = versionDesc.m_SdkLoginUrl;
        CommonDefine.GiftUrl = versionDesc.m_GiftUrl;
        CommonDefine.NoticeUrl = versionDesc.m_NoticeUrl;
        CommonDefine.ShowNotice = versionDesc.m_ShowNotice;
        CommonDefine.ForceUpdate = versionDesc.m_ForceUpdate;

        // A screen timeout saved in the player's preferences overrides the server's value.
        if (PlayerPrefsManager.Instance.HasSetBlackScreen())
        {
            CommonDefine.ScreenTimeOut = PlayerPrefsManager.Instance.GetAutoBlackScreen();
        }
        else
        {
            CommonDefine.ScreenTimeOut = versionDesc.m_ScreenTimeOut;
        }

        CommonDefine.AdMobUnitId = versionDesc.m_AdsUnitId;
        CommonDefine.AppCommentUrl = versionDesc.m_AppCommentUrl;

        CommonDefine.InMaintenance = versionDesc.m_InMaintenance;
        CommonDefine.MaintenanceTip = versionDesc.m_MaintenanceTip;

        // Compared with System.Version. For example, local "1.3.0" against server "1.2.5" sets
        // SuperEnter and switches to the test ad unit and test URLs. Local "1.2.0" against "1.2.5"
        // shows VersionUpdateView and stops the chain. Equal versions fall through to
        // PrepareGameLogic.
        Version localVserion = new Version(CommonDefine.LocalVersion);
        Version serverVserion = new Version(versionDesc.m_Version);
        // Reset before the comparison so that a true value from an earlier pass does not carry
        // over.
        CommonDefine.SuperEnter = false;
        if (localVserion > serverVserion)
        {
            CommonDefine.SuperEnter = true;
            // The test ad unit is assigned even when empty, unlike the three test URLs, which
            // replace the normal ones only when non-empty.
            CommonDefine.AdMobUnitId = versionDesc.m_TestAdsUnitId;
            if (!string.IsNullOrEmpty(versionDesc.m_TestServerInfoUrl))
            {
                CommonDefine.ServerInfoReqUrl = versionDesc.m_TestServerInfoUrl;
            }
            if (!string.IsNullOrEmpty(versionDesc.m_TestResUrl))
            {
                CommonDefine.ResUrl = versionDesc.m_TestResUrl;
            }
            if (!string.IsNullOrEmpty(versionDesc.m_TestNoticeUrl))
            {
                CommonDefine.NoticeUrl = versionDesc.m_TestNoticeUrl;
            }
        }
        else if (localVserion < serverVserion)
        {
            CommonDefine.NewVersion = versionDesc.m_Version;
            GUIManager.Instance.ShowView<VersionUpdateView>();
            return;
        }

        PrepareGameLogic();
    }

    /// <summary>
    /// The iOS audit state is true exactly when an ad unit id is set. Screen.sleepTimeout -2 is
    /// Unity's SleepTimeout.SystemSetting, and -1 is SleepTimeout.NeverSleep.
    /// </summary>
    public void PrepareGameLogic()
    {
        IOSFunctionManager.Instance.SetIOSAuditState(!string.IsNullOrEmpty(CommonDefine.AdMobUnitId));

        if (CommonDefine.ScreenTimeOut)
        {
            Screen.sleepTimeout = -2;
        }
        else
        {
            Screen.sleepTimeout = -1;
        }

        PrepareResources();
    }

    void ReTryLoadVersionConfig(params object[] args)
    {
        LoadVersionConfig();
    }

    void QuitApplication()
    {
        Application.Quit();
    }

    /// <summary>
    /// Also the retry entry after a resource update error. Handlers are attached only on the branch
    /// that creates the updater, so when GameMain already holds one, no handlers are added here.
    /// </summary>
    void PrepareResources()
    {
        Debuger.Log("GameStart: Start@ PrepareResources...");
        m_ResUpdater = GameMain.Instance.ResUpdater;

        if (m_ResUpdater == null)
        {
            m_ResUpdater = GameMain.Instance.InitResUpdater();
            m_ResUpdater.MoveResFinishedEvent += OnResUnCompressFinished;
            m_ResUpdater.CheckUpdateEvent += OnResCheckStateResult;
            m_ResUpdater.UpdateErrorEvent += OnResUpdateError;
        }

        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.ResourcesPrepare);
        m_ResUpdater.PrepareResource();
    }

    void OnResUnCompressFinished()
    {
        Debuger.Log("GameStart: Start@ ResPrepareFinished...");
        CheckResVersion();
    }

    void CheckResVersion()
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.GetResVersionConfig, true);
        // The server URL is set just before checking because ResUrl may have been replaced by the
        // test URL.
        m_ResUpdater.SetResServerUrl(CommonDefine.ResUrl);
        m_ResUpdater.CheckUpdater();
    }

    void OnResUpdateError(ResourcesUpdater.ErrorState errorState)
    {
        Debuger.LogWarning("ResUpdaterError: " + errorState);
        LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.ResUpdateError, new CommonObjectDelegate(ReTryResUpdate), errorState);
    }

    void ReTryResUpdate(params object[] args)
    {
        PrepareResources();
    }

    /// <summary>
    /// Only ResState.Update moves startup forward; any other state leaves the flow waiting here.
    /// </summary>
    void OnResCheckStateResult(ResourcesUpdater.ResState state)
    {
        if (state == ResourcesUpdater.ResState.Update)
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.GetResVersionConfig, false);
            InitDownloadManager();
        }
    }

    /// <summary>
    /// If DownloadManager fails to initialise, the popup action resets the whole game instead of
    /// retrying this step.
    /// </summary>
    void InitDownloadManager()
    {
        bool isInited = DownloadManager.Instance.Init();
        if (!isInited)
        {
            Debug.LogError("DownloadManager init failed...");
            LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.DownloadManagerInitError, new CommonObjectDelegate(OnDownloadManagerInitError));
        }
        else
        {
            OnLogicStart();
        }
    }

    void OnDownloadManagerInitError(params object[] args)
    {
        GameMain.Instance.ResetGame();
    }


    /// <summary>
    /// DataManager loads its configs and then calls EnterLogin.
    /// </summary>
    protected override void OnLogicStart(params object[] args)
    {
        m_IsLoadFinished = true;
        DataManager.Instance.InitConfig(EnterLogin);
    }

    /// <summary>
    /// During maintenance, the popup's action resets the game; otherwise the login server lookup
    /// starts.
    /// </summary>
    void EnterLogin()
    {
        GameMain.Instance.SetDebugEnvironment();

        if (CommonDefine.InMaintenance)
        {
            PopUIManager.Instance.ShowMode(CommonDefine.MaintenanceTip, ReloadGame);
        }
        else
        {
            GetLoginServerInfo();
        }
    }

    void ReloadGame(params object[] args)
    {
        GameMain.Instance.ResetGame();
    }

    /// <summary>
    /// The params signature lets this method double as the retry callback for the popups. The user
    /// value is 1 when SuperEnter is set and 0 otherwise.
    /// </summary>
    void GetLoginServerInfo(params object[] args)
    {
        int user = 0;
        if (CommonDefine.SuperEnter)
        {
            user = 1;
        }  

        HttpServer.Instance.SendReqLoginServerInfo(user, OnLoginServerInfoResponse);
    }

    void OnLoginServerInfoResponse(string response)
    {
        Debuger.Log("OnLoginServerInfoResponse: " + response);
        if (string.IsNullOrEmpty(response))
        {
            PopUIManager.Instance.ShowMode("ReqLoginServerInfoFailed", GetLoginServerInfo);
        }
        else
        {
            // Expected response example: result 0 with ip and port fields. Missing ip or url
            // become empty strings and a missing port becomes 0, and adress.Valid decides whether
            // to connect.
            Hashtable hashtable = MiniJSON.MiniJsonExtensions.hashtableFromJson(response);

            // If the JSON fails to parse into a table, an error is shown with a retry prompt.
            if (hashtable != null)
            {
                if (!hashtable.ContainsKey("result"))
                {
                    PopUIManager.Instance.ShowMode("ReqLoginServerInfoError", this.GetLoginServerInfo);
                }
                else
                {
                    int result = XmlHelper.Str2Int(hashtable["result"].ToString());
                    // Any nonzero result shows LoginServerError with a retry.
                    if (result == 0)
                    {
                        NetworkAdresss adress;
                        adress.ip = hashtable.ContainsKey("ip") ? hashtable["ip"].ToString() : string.Empty;
                        adress.port = hashtable.ContainsKey("port") ? XmlHelper.Str2Int(hashtable["port"].ToString()) : 0;
                        adress.url = hashtable.ContainsKey("url") ? hashtable["url"].ToString() : string.Empty;

                        if (adress.Valid())
                        {
                            Debuger.Log("Start connect login server: " + adress.ToString());
                            LogicEventDispatcher.Instance.SendLogicEventForce<InitView>(LogicEventType.ConnectLoginServer);
                            // Once connected, OnConnectLoginServer sends the enter-login-server
                            // request.
                            NetworkManager.Instance.LoginNet.ConnectToServer(adress, OnConnectLoginServer);
                        }
                        else
                        {
                            PopUIManager.Instance.ShowMode("LoginServerNotExist", GetLoginServerInfo);
                        }
                    }
                    else
                    {
                        PopUIManager.Instance.ShowMode("LoginServerError", GetLoginServerInfo);
                    }
                }
            }
            else
            {
                PopUIManager.Instance.ShowMode("ReqLoginServerInfoError", GetLoginServerInfo);
            }
        }
    }

    void OnConnectLoginServer()
    {
        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqEnterLoginServer();
    }

    /// <summary>
    /// Requires CommonDefine.Server_GAME_ADRESS to be set before the call; on connection, the
    /// enter-game-server request is sent.
    /// </summary>
    public void ConnectGameServer()
    {
        NetworkManager.Instance.GameNet.ConnectToServer(CommonDefine.Server_GAME_ADRESS, OnConnectGameServer);
    }

    void OnConnectGameServer()
    {
        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqEnterGameServer();
    }

    public void ConnectChatServer()
    {
        NetworkManager.Instance.ChatNet.ConnectToServer(CommonDefine.Server_CHAT_ADRESS, OnConnectChatServer);
    }

    void OnConnectChatServer()
    {
        // Enters chat with the player's Cid and ChatUserSign, so the player data must already be
        // loaded.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().IntoChatServer(GamePlayer.Instance.Cid, GamePlayer.ChatUserSign);
    }

    public override void Exit()
    {
        // Base teardown runs before all loaded assets are unloaded.
        base.Exit();
        ResourcesManager.Instance.UnloadAllAssets();
    }
}
