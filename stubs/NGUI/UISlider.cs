// Stand-in for NGUI's UISlider: a bar's fill, kept between 0 and 1.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    [SerializeField]
    private float m_Value = 1f;

    public float value
    {
        get { return m_Value; }
        set { m_Value = Mathf.Clamp01(value); }
    }
}
