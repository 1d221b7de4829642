// Stand-in for NGUI's UIPanel: groups widgets under one depth and alpha.
using UnityEngine;

public class UIPanel : UIRect
{
    public int depth;

    [SerializeField]
    private float m_Alpha = 1f;

    public override float alpha
    {
        get { return m_Alpha; }
        set { m_Alpha = Mathf.Clamp01(value); }
    }
}
