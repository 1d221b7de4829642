/*
 * Enums for animation or tween playback: which way to play, when to disable the target afterwards,
 * how to treat a disabled target, and which input event starts playback.
 */
using UnityEngine;

namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition
    {
        /// <summary>
        /// DisableAfterReverse and DisableAfterForward carry the same values, -1 and 1, as
        /// Direction.Reverse and Direction.Forward.
        /// </summary>
        DisableAfterReverse = -1,  // Disable if the animation is playing backwards
        DoNotDisable = 0,
        DisableAfterForward = 1,   // Disable if the animation is playing forward
    }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }

    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }
}
