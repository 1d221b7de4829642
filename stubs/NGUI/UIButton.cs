// Stand-in for NGUI's UIButton: a tap runs its onClick list with UIButton.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    [SerializeField]
    private string m_NormalSprite;

    public bool isEnabled
    {
        get { return m_State != State.Disabled; }
        set { SetState(value ? State.Normal : State.Disabled, true); }
    }

    /// <summary>
    /// The sprite shown in the normal state; setting it also sets the object's UISprite.
    /// </summary>
    public string normalSprite
    {
        get { return m_NormalSprite; }
        set
        {
            m_NormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null && m_State != State.Disabled)
            {
                sprite.spriteName = value;
            }
        }
    }

    /// <summary>
    /// The game's own addition to NGUI: gives every sprite under the button the colour of the state.
    /// </summary>
    public void UpdatChildSpriteColor(State state)
    {
        Color col = GetStateColor(state);
        foreach (UISprite sprite in GetComponentsInChildren<UISprite>(true))
        {
            sprite.color = col;
        }
    }

    private void OnClick()
    {
        if (!enabled || !isEnabled)
        {
            return;
        }
        UIButton previous = current;
        current = this;
        EventDelegate.Execute(onClick);
        current = previous;
    }
}
