// Stand-in for NGUI's UIInput: an input field's text; Submit() is what pressing Enter does.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public static UIInput current;

    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    [SerializeField]
    private string m_Value = "";

    public string value
    {
        get { return m_Value; }
        set { m_Value = value ?? ""; }
    }

    /// <summary>
    /// Runs the onSubmit list with UIInput.current set; the player stand-in calls it after typing.
    /// </summary>
    public void Submit()
    {
        UIInput previous = current;
        current = this;
        EventDelegate.Execute(onSubmit);
        current = previous;
    }
}
