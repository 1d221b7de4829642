// Stand-in for NGUI's UIWidget: a drawn rectangle's size, depth and colour (nothing is drawn here).
using UnityEngine;

public class UIWidget : UIRect
{
    public int width = 100;
    public int height = 100;
    public int depth;

    [SerializeField]
    protected Color m_Color = Color.white;

    public Color color
    {
        get { return m_Color; }
        set { m_Color = value; }
    }

    public override float alpha
    {
        get { return m_Color.a; }
        set { m_Color.a = value; }
    }

    public Vector2 localSize
    {
        get { return new Vector2(width, height); }
    }

    /// <summary>
    /// Nothing is drawn, so no widget has a draw call.
    /// </summary>
    public UIDrawCall drawCall
    {
        get { return null; }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    /// <summary>
    /// The art that would give the natural size is missing, so the size stays as it is.
    /// </summary>
    public virtual void MakePixelPerfect()
    {
    }
}
