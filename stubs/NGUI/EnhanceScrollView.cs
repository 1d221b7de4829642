// Stand-in for EnhanceScrollView, an outside carousel component: its children are the items, the first one at the centre.
using UnityEngine;

public class EnhanceScrollView : MonoBehaviour
{
    /// <summary>
    /// The carousel turns one step back: the last item comes to the centre.
    /// </summary>
    public void OnBtnLeftClick()
    {
        if (transform.childCount > 1)
        {
            transform.GetChild(transform.childCount - 1).SetAsFirstSibling();
        }
    }

    /// <summary>
    /// The carousel turns one step on: the centre item goes to the end and the next one comes in.
    /// </summary>
    public void OnBtnRightClick()
    {
        if (transform.childCount > 1)
        {
            transform.GetChild(0).SetAsLastSibling();
        }
    }
}
