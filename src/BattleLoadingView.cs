/*
 * Keeps the battle loading screen on the loading layer and prevents it from being escaped.
 */
using UnityEngine;

public class BattleLoadingView : IView
{
    protected override void Init()
    {
        this.m_Layer = UILayer.Loading;
        this.m_StackMode = StackMode.Overlay;

    }


    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }




}
