/*
 * Shows one progress bar on the Loading layer, fed by ConfigInitProgress events while shown and by
 * DownloadManager progress for the view's whole lifetime, so whichever reports last sets the bar.
 */
using UnityEngine;

/// <summary>
/// 加载界面
/// </summary>
public class LoadingView : IView
{
    //进度条
    UISlider m_ProgressLoad;

    protected override void Init()
    {
        m_Layer = UILayer.Loading;
        m_StackMode = StackMode.Overlay;
        m_ProgressLoad = GetChild<UISlider>("ProgressLoad");
        // Kept until OnDestroy, unlike the logic event listener, which OnHide removes.
        DownloadManager.Instance.UpdateProgressEvent += UpdateProgress;
    }

    protected override void OnShow()
    {
        AddLogicEventListener(LogicEventType.ConfigInitProgress);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.ConfigInitProgress)//配置初始化进度通知
        {
            // The boxed argument must be exactly a float for this unboxing cast.
            float progress = (float)package.EventObject[0];
            m_ProgressLoad.value = progress;
        }
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.ConfigInitProgress);
    }


    void UpdateProgress()
    {
        m_ProgressLoad.value = DownloadManager.Instance.DownloadProgress;
    }

    protected override void OnDestroy()
    {
        DownloadManager.Instance.UpdateProgressEvent -= UpdateProgress;
    }
    
    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }
}
