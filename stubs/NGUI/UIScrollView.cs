// Stand-in for NGUI's UIScrollView: a dragged list; nothing is drawn, so it only keeps its settings.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool disableDragIfFits;

    private bool m_Pressed;

    /// <summary>
    /// Back to the start of the list: with no clipping drawn there is no offset to undo.
    /// </summary>
    public void ResetPosition()
    {
    }

    public void Press(bool pressed)
    {
        m_Pressed = pressed;
    }

    /// <summary>
    /// The game's own addition for nested lists: the dragged view takes the drag's axis.
    /// </summary>
    public void DragNest(Movement move)
    {
        if (m_Pressed)
        {
            movement = move;
        }
    }

    /// <summary>
    /// Wheel and pan move the clipped content, which is not drawn here.
    /// </summary>
    public void Scroll(float delta)
    {
    }

    public void OnPan(Vector2 delta)
    {
    }
}
