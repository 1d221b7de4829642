// Stand-in for NGUI's UIToggle: a checkbox or, with a group number, one of a set of radio tabs.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    private static List<UIToggle> s_All = new List<UIToggle>();

    /// <summary>
    /// The toggle whose onChange is running. A change made while it is set is not announced, which
    /// is why callers clear it before setting a value from inside a handler.
    /// </summary>
    public static UIToggle current;

    /// <summary>
    /// Toggles sharing a nonzero group are radio tabs: turning one on turns the others off, and one
    /// cannot be turned off unless optionCanBeNone. 0 (the default) is a plain checkbox.
    /// </summary>
    public int group;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    private bool m_Started;

    /// <summary>
    /// True while a toggle announces its start value (a tab group's first tab, say).
    /// </summary>
    private static bool s_Starting;

    [SerializeField]
    private bool m_Value;

    public bool value
    {
        get { return m_Value; }
        set
        {
            if (value == m_Value || (!value && group != 0 && !optionCanBeNone))
            {
                return;
            }
            if (value && group != 0)
            {
                foreach (UIToggle other in s_All.ToArray())
                {
                    if (other != this && other != null && other.group == group)
                    {
                        other.Set(false);
                    }
                }
            }
            Set(value);
        }
    }

    private void Set(bool state)
    {
        if (m_Value == state)
        {
            return;
        }
        m_Value = state;
        if (m_Started && s_Starting && current != this)
        {
            // Set by a tab's first handler: in a prefab this toggle sits on the tab's panel, which
            // starts inactive and is shown by that handler, so it starts (and announces) next frame.
            m_Started = false;
        }
        else if (m_Started)
        {
            Notify();
        }
    }

    private void Notify()
    {
        if (current == null)
        {
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }

    /// <summary>
    /// As in NGUI, a value set before the toggle's first frame is announced then, not when set.
    /// </summary>
    private void Start()
    {
        m_Started = true;
        if (m_Value)
        {
            s_Starting = true;
            Notify();
            s_Starting = false;
        }
    }

    private void Update()
    {
        if (!m_Started)
        {
            Start();
        }
    }

    private void Awake()
    {
        s_All.Add(this);
    }

    private void OnDestroy()
    {
        s_All.Remove(this);
    }

    /// <summary>
    /// A tap flips the value (a radio tab that is on stays on).
    /// </summary>
    private void OnClick()
    {
        if (enabled)
        {
            value = !m_Value;
        }
    }
}
