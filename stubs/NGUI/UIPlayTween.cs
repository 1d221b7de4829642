// Stand-in for NGUI's UIPlayTween: plays the tweens of its object together and then runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    public void Play(bool forward)
    {
        foreach (UITweener tween in GetComponents<UITweener>())
        {
            tween.Play(forward);
        }
        EventDelegate.Execute(onFinished);
    }
}
