using UnityEngine;

/// <summary>
/// Loading screen shown while a battle loads.
/// </summary>
public class BattleLoadingView : IView
{
    protected override void Init()
    {
        this.m_Layer = IView.UILayer.Loading;
        this.m_StackMode = IView.StackMode.Overlay;

    }


    /// <summary>
    /// Wait keeps the screen open when escape is pressed.
    /// </summary>
    public override IView.EscapeState OnEscape()
    {
        return IView.EscapeState.Wait;
    }




}
