// Stand-in for NGUI's TweenPosition: tweens the localPosition; from and to start as the object's own place (the prefab's values are missing).
using UnityEngine;

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    [SerializeField]
    private bool m_Captured;

    private void Awake()
    {
        Capture();
    }

    private void Capture()
    {
        if (!m_Captured)
        {
            from = to = transform.localPosition;
            m_Captured = true;
        }
    }

    protected override void Sample(float factor)
    {
        Capture();
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }
}
