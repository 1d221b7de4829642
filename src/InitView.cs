/*
 * Drives the startup screen: it copies its wording from hidden labels once in Init, then updates a
 * progress bar, a tip label and a numeric readout from logic events, DownloadManager progress and
 * ResourcesUpdater callbacks. Failure events open a shared popup whose text depends on the event
 * type and whose confirm button runs the callback carried in the event's first argument. The
 * resource updater is attached lazily on the ResourcesPrepare event and detached in OnDestroy. A
 * NeedUpdate check result opens a confirmation group: confirming starts the update, cancelling
 * quits the application.
 */
using UnityEngine;

/// <summary>
/// 初始化界面
/// </summary>
public class InitView : IView
{
    //进度条
    UISlider m_SliderProgress;
    //进度数字
    UILabel m_LabProgress;
    //说明文本
    UILabel m_LabTips;

    /// <summary>
    /// The tip strings are copied from label text in Init, so the wording lives in the prefab and
    /// changing those labels changes what is shown.
    /// </summary>
    private string m_FirstTipDesc;
    private string m_UpdateTipDesc;
    private string m_EnterTipDesc;
    private string m_InitConfigDesc;

    //服务器信息获取错误弹窗
    GameObject m_PopGroup;
    /// <summary>
    /// m_LabPopDesc is the one visible popup label; the strings below are templates copied from
    /// hidden labels, some of them with a {0} slot filled by string.Format.
    /// </summary>
    UILabel m_LabPopDesc;
    string m_ConfigGetFailedDesc;
    string m_ChannelGetFailedDesc;
    string m_InitSDKFailedDesc;
    string m_ChannelNotDefineDesc;
    string m_NewVersionDesc;
    string m_ResVersionErrorDesc;
    string m_ResConfigErrorDesc;
    string m_ResWriteErrorDesc;
    string m_ResValidErrorDesc;
    string m_ResDownloadErrorDesc;
    string m_DownloadInitErrorDesc;
    /// <summary>
    /// Callback for the popup's confirm button; each failure event overwrites it, so only the
    /// latest popup's callback runs, and it is cleared after one call.
    /// </summary>
    CommonObjectDelegate m_SureHandler;

    //资源更新组
    GameObject m_UpdateGroup;
    UILabel m_LabelUpdateDesc;
    /// <summary>
    /// Format template whose {0} receives the total update size as text.
    /// </summary>
    string m_UpdateDesc;

    //各阶段描述
    string m_InitSDKDesc;
    string m_GetChannelDesc;
    string m_GetVersionDesc;
    string m_GetResVersionDesc;
    string m_ConnectLoginServerDesc;

    //资源更新
    ResourcesUpdater m_ResUpdater;
    /// <summary>
    /// Every GetChild path must match the prefab hierarchy; all lookups happen here once, so later
    /// handlers only touch cached references and strings.
    /// </summary>
    protected override void Init()
    {
        m_IsAudio = false;
        m_StackMode = StackMode.Overlay;
        m_SliderProgress = GetChild<UISlider>("ProgressLoad");
        m_LabProgress = GetChild<UILabel>("ProgressLoad/LabProgress");
        m_LabTips = GetChild<UILabel>("ProgressLoad/LabTips");
        m_FirstTipDesc = GetChild<UILabel>("ProgressLoad/LabFirstTip").text;
        m_UpdateTipDesc= GetChild<UILabel>("ProgressLoad/LabUpdateTip").text;
        m_EnterTipDesc = GetChild<UILabel>("ProgressLoad/LabEnterTip").text;
        m_InitConfigDesc = GetChild<UILabel>("ProgressLoad/LabInitConfigTip").text;
        //各阶段描述
        m_InitSDKDesc = GetChild<UILabel>("ProgressLoad/InitSDKDesc").text;
        m_GetChannelDesc = GetChild<UILabel>("ProgressLoad/GetChannelDesc").text;
        m_GetVersionDesc = GetChild<UILabel>("ProgressLoad/GetVersionDesc").text;
        m_GetResVersionDesc = GetChild<UILabel>("ProgressLoad/GetResVersionDesc").text;
        m_ConnectLoginServerDesc = GetChild<UILabel>("ProgressLoad/ConnectLoginServer").text;
        //错误提示弹窗
        m_PopGroup = GetChild("PopGroup");
        m_LabPopDesc = GetChild<UILabel>("PopGroup/LabDesc");
        m_ConfigGetFailedDesc = GetChild<UILabel>("PopGroup/ConfigGetFailedDesc").text;
        m_ChannelGetFailedDesc = GetChild<UILabel>("PopGroup/ChannelGetFailedDesc").text;
        m_InitSDKFailedDesc = GetChild<UILabel>("PopGroup/InitSDKFailedDesc").text;
        m_ChannelNotDefineDesc = GetChild<UILabel>("PopGroup/ChannelNotDefineDesc").text;
        m_NewVersionDesc = GetChild<UILabel>("PopGroup/NewVersionDesc").text;
        m_ResVersionErrorDesc = GetChild<UILabel>("PopGroup/ResVersionErrorDesc").text;
        m_ResConfigErrorDesc = GetChild<UILabel>("PopGroup/ResConfigErrorDesc").text;
        m_ResWriteErrorDesc = GetChild<UILabel>("PopGroup/ResWriteErrorDesc").text;
        m_ResValidErrorDesc = GetChild<UILabel>("PopGroup/ResValidErrorDesc").text;
        m_ResDownloadErrorDesc = GetChild<UILabel>("PopGroup/ResDownloadErrorDesc").text;
        m_DownloadInitErrorDesc = GetChild<UILabel>("PopGroup/DownloadInitErrorDesc").text;
        UIButton btnSure = GetChild<UIButton>("PopGroup/BtnSure");
        EventDelegate.Add(btnSure.onClick, OnPopSureBtnHandler);
        //更新资源组
        m_UpdateGroup = GetChild("UpdateGroup");
        m_LabelUpdateDesc = GetChild<UILabel>("UpdateGroup/LabelDesc");
        UILabel descLabel= GetChild<UILabel>("UpdateGroup/Desc");
        m_UpdateDesc = descLabel.text;
        UIButton btnUpdate = GetChild<UIButton>("UpdateGroup/BtnSure");
        EventDelegate.Add(btnUpdate.onClick, OnUpdateSureBtnHandler);
        UIButton btnCancel = GetChild<UIButton>("UpdateGroup/BtnCancel");
        EventDelegate.Add(btnCancel.onClick, OnUpdateCancelBtnHandler);

        // Subscribed for the whole life of the view, not just while shown; OnDestroy removes it,
        // so the two lines must stay paired or the singleton keeps calling into a destroyed view.
        DownloadManager.Instance.UpdateProgressEvent += UpdateProgress;
    }

    protected override void OnShow()
    {
        // The bar is reset on every show.
        m_SliderProgress.value = 0;
        // ConfigInitProgress is the only event added here and removed again in OnHide.
        AddLogicEventListener(LogicEventType.ConfigInitProgress);
    }
    
    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.ConfigInitProgress);
    }

    protected override void OnDestroy()
    {
        // m_ResUpdater is set only after a ResourcesPrepare event, so it can still be null here.
        if (m_ResUpdater != null)
        {
            m_ResUpdater.MoveResFinishedEvent -= OnResUnCompressFinished;
            m_ResUpdater.CheckUpdateEvent -= OnResCheckStateResult;
            m_ResUpdater.OnUpdatingEvent -= OnResProgressUpdate;
            m_ResUpdater = null;
        }
        
        DownloadManager.Instance.UpdateProgressEvent -= UpdateProgress;
    }

    /// <summary>
    /// Failure events expect EventObject[0] to be a CommonObjectDelegate; GetNewVersion and
    /// ChannelNotDefine also put EventObject[1] into the {0} slot of their template, and
    /// ResUpdateError reads EventObject[1] as an ErrorState.
    /// </summary>
    public override void OnReceiveLogicEvent(EventPackage package) 
    {
        if (package.EventType == LogicEventType.GetVersionConfigFailed)//Version获取失败
        {
            m_PopGroup.SetActive(true);
            // The as cast gives null for any other type; OnPopSureBtnHandler then only hides the
            // popup.
            m_SureHandler = package.EventObject[0]as CommonObjectDelegate;
            m_LabPopDesc.text = m_ConfigGetFailedDesc;
        }
        else if (package.EventType == LogicEventType.GetNewVersion)//有新版本需要下载
        {
            m_PopGroup.SetActive(true);
            m_SureHandler = package.EventObject[0] as CommonObjectDelegate;
            string newVersion = package.EventObject[1].ToString();
            m_LabPopDesc.text = string.Format(m_NewVersionDesc, newVersion);
        }
        else if (package.EventType == LogicEventType.InitSDKFailed)//SDK初始化失败
        {
            m_PopGroup.SetActive(true);
            m_SureHandler = package.EventObject[0] as CommonObjectDelegate;
            m_LabPopDesc.text = m_InitSDKFailedDesc;
        }
        else if (package.EventType == LogicEventType.ChannelGetFailed)//渠道配置获取失败
        {
            m_PopGroup.SetActive(true);
            m_SureHandler = package.EventObject[0] as CommonObjectDelegate;
            m_LabPopDesc.text = m_ChannelGetFailedDesc;
        }
        else if (package.EventType == LogicEventType.ChannelNotDefine)//渠道未定义
        {
            m_PopGroup.SetActive(true);
            m_SureHandler = package.EventObject[0] as CommonObjectDelegate;
            string channelId = package.EventObject[1].ToString();
            m_LabPopDesc.text = string.Format(m_ChannelNotDefineDesc, channelId);
        }
        else if (package.EventType == LogicEventType.DownloadManagerInitError)
        {
            m_PopGroup.SetActive(true);
            m_SureHandler = package.EventObject[0] as CommonObjectDelegate;
            m_LabPopDesc.text = m_DownloadInitErrorDesc;
        }
        else if (package.EventType == LogicEventType.ResourcesPrepare)
        {
            // The guard keeps a repeated ResourcesPrepare from adding the three handlers a second
            // time.
            if (m_ResUpdater == null)
            {
                m_ResUpdater = GameMain.Instance.ResUpdater;
                m_ResUpdater.MoveResFinishedEvent += OnResUnCompressFinished;
                m_ResUpdater.CheckUpdateEvent += OnResCheckStateResult;
                m_ResUpdater.OnUpdatingEvent += OnResProgressUpdate;
            }
        }
        else if (package.EventType == LogicEventType.InitSDK)
        {
            // Each stage event shows only its text, with the bar full and the numeric readout
            // blank.
            m_LabTips.text = m_InitSDKDesc;
            m_SliderProgress.value = 1;
            m_LabProgress.text = string.Empty;
        }
        else if (package.EventType == LogicEventType.GetChannelConfig)
        {
            m_LabTips.text = m_GetChannelDesc;
            m_SliderProgress.value = 1;
            m_LabProgress.text = string.Empty;
        }
        else if (package.EventType == LogicEventType.GetVersionConfig)
        {
            m_LabTips.text = m_GetVersionDesc;
            m_SliderProgress.value = 1;
            m_LabProgress.text = string.Empty;
        }
        else if (package.EventType == LogicEventType.GetResVersionConfig)
        {
            m_LabTips.text = m_GetResVersionDesc;
            m_SliderProgress.value = 1;
            m_LabProgress.text = string.Empty;
        }
        else if (package.EventType == LogicEventType.ConnectLoginServer)
        {
            m_LabTips.text = m_ConnectLoginServerDesc;
            m_SliderProgress.value = 1;
            m_LabProgress.text = string.Empty;
        }
        else if (package.EventType == LogicEventType.ResUpdateError)//资源更新失败
        {
            m_PopGroup.SetActive(true);
            m_SureHandler = package.EventObject[0] as CommonObjectDelegate;
            // Unboxing cast; it throws if the boxed value is not an ErrorState.
            ResourcesUpdater.ErrorState errCode = (ResourcesUpdater.ErrorState)package.EventObject[1];
            m_LabPopDesc.text = GetResUpdateErrorDesc(errCode);
        }
        else if (package.EventType == LogicEventType.ConfigInitProgress)//配置初始化进度通知
        {
            m_LabTips.text = m_InitConfigDesc;
            // Unboxing needs a boxed float exactly; a boxed double or int throws
            // InvalidCastException.
            float progress = (float)package.EventObject[0];
            m_SliderProgress.value = progress;
            // For example progress 0.4567 gives 45.67, formatted with one decimal as "45.7%".
            m_LabProgress.text = string.Format("{0}%", (progress * 100).ToString("f1"));
        }
    }

    void OnResUnCompressFinished()
    {
        // Clears the first-run tip shown for NeedMove once the updater raises its move-finished
        // event.
        m_LabTips.text = string.Empty;
    }

    void OnResProgressUpdate()
    {
        // Multiplying by 1.0f makes the division floating point, so 3000000 of 12000000 gives 0.25
        // instead of an integer 0; the label then reads "3000000/12000000".
        m_SliderProgress.value = m_ResUpdater.UpdatedSize * 1.0f / m_ResUpdater.UpdateTotalSize;
        m_LabProgress.text = string.Format("{0}/{1}",m_ResUpdater.UpdatedSize, m_ResUpdater.UpdateTotalSize);
    }

    void OnResCheckStateResult(ResourcesUpdater.ResState state)
    {
        // NeedMove shows the first-run tip, NeedUpdate opens the confirmation group and waits for
        // the user, NoNeedUpdate shows the enter tip; any other state leaves the screen unchanged.
        if (state==ResourcesUpdater.ResState.NeedMove)
        {
            m_LabTips.text = m_FirstTipDesc;
        }
        else if (state== ResourcesUpdater.ResState.NeedUpdate)
        {
            m_UpdateGroup.SetActive(true);
            // The total size is turned into text by CommonHelper.GetSizeText before filling the
            // template.
            m_LabelUpdateDesc.text = string.Format(m_UpdateDesc, CommonHelper.GetSizeText( m_ResUpdater.UpdateTotalSize));
        }
        else if (state==ResourcesUpdater.ResState.NoNeedUpdate)
        {
            m_LabProgress.text = string.Empty;
            m_LabTips.text = m_EnterTipDesc;
        }
    }

    void UpdateProgress()
    {
        m_SliderProgress.value = DownloadManager.Instance.DownloadProgress;
        // Same one-decimal percentage format as the ConfigInitProgress branch.
        m_LabProgress.text = string.Format("{0}%", (DownloadManager.Instance.DownloadProgress * 100).ToString("f1"));
    }

    void OnPopSureBtnHandler()
    {
        // The callback runs at most once and is cleared, while the popup is hidden whether or not
        // one was set.
        if (m_SureHandler != null)
        {
            m_SureHandler();
            m_SureHandler = null;
        }
        m_PopGroup.SetActive(false);
    }

    void OnUpdateSureBtnHandler()
    {
        // The update group is opened by OnResCheckStateResult, a handler on m_ResUpdater, before
        // the user can press this.
        m_LabTips.text = m_UpdateTipDesc;
        m_UpdateGroup.SetActive(false);
        m_ResUpdater.StartUpdate();
    }

    void OnUpdateCancelBtnHandler()
    {
        // Declining the update quits the application; this screen offers no way to go on without
        // it.
        Application.Quit();
    }

    string GetResUpdateErrorDesc(ResourcesUpdater.ErrorState errorCode)
    {
        // ServerRVLError and any code not listed below share the version error text;
        // WriteFileError and DeleteFileError share the write error text.
        if (errorCode== ResourcesUpdater.ErrorState.ServerRVLError)
        {
            return m_ResVersionErrorDesc;
        }
        else if (errorCode== ResourcesUpdater.ErrorState.LocalRVLError)
        {
            return m_ResConfigErrorDesc;
        }
        else if (errorCode== ResourcesUpdater.ErrorState.WriteFileError || errorCode== ResourcesUpdater.ErrorState.DeleteFileError)
        {
            return m_ResWriteErrorDesc;
        }
        else if (errorCode== ResourcesUpdater.ErrorState.FileMD5InValid)
        {
            return m_ResValidErrorDesc;
        }
        else if (errorCode== ResourcesUpdater.ErrorState.NetError)
        {
            return m_ResDownloadErrorDesc;
        }
        else//VersionError
        {
            return m_ResVersionErrorDesc;
        }
    }

    public override EscapeState OnEscape()
    {
        // Returns Wait for every escape press, whatever stage the screen is in.
        return EscapeState.Wait;
    }
}
