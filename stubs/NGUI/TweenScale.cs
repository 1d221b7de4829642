// Stand-in for NGUI's TweenScale: tweens the localScale; from and to start as the object's own scale (the prefab's values are missing).
using UnityEngine;

public class TweenScale : UITweener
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
            from = to = transform.localScale;
            m_Captured = true;
        }
    }

    protected override void Sample(float factor)
    {
        Capture();
        transform.localScale = Vector3.Lerp(from, to, factor);
    }
}
