// Stand-in for NGUI's UIButtonColor: tints the object's widget by the button state.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public Color defaultColor = Color.white;
    public Color hover = Color.white;
    public Color pressed = Color.white;
    public Color disabledColor = Color.gray;

    [SerializeField]
    protected State m_State = State.Normal;

    protected Color GetStateColor(State state)
    {
        switch (state)
        {
            case State.Hover:
                return hover;
            case State.Pressed:
                return pressed;
            case State.Disabled:
                return disabledColor;
        }
        return defaultColor;
    }

    public virtual void SetState(State state, bool instant)
    {
        m_State = state;
        UpdateColor(instant);
    }

    /// <summary>
    /// Colours change at once whether or not instant is asked for.
    /// </summary>
    public void UpdateColor(bool instant)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.color = GetStateColor(m_State);
        }
    }
}
