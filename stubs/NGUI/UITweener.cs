// Stand-in for NGUI's UITweener: the base of the tweens. A playing tween reaches its end at once.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private bool m_Forward = true;

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    public void Play(bool forward)
    {
        m_Forward = forward;
        Finish();
    }

    /// <summary>
    /// Puts the value back at the start of the current direction.
    /// </summary>
    public void ResetToBeginning()
    {
        Sample(m_Forward ? 0f : 1f);
    }

    /// <summary>
    /// An enabled tween is a playing one, so it ends on its next frame (e.g. after enabled = true).
    /// </summary>
    private void Update()
    {
        Finish();
    }

    /// <summary>
    /// Sets the end value, stops (disables) the tween and runs onFinished.
    /// </summary>
    private void Finish()
    {
        Sample(m_Forward ? 1f : 0f);
        enabled = false;
        EventDelegate.Execute(onFinished);
    }

    /// <summary>
    /// Applies the value at factor (0 = from, 1 = to).
    /// </summary>
    protected abstract void Sample(float factor);
}
