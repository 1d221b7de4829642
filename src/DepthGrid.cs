/*
 * Gives each direct child's UIWidget a depth counting down from childCount + MinDepth, both on
 * Start and from the Execute context menu.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DepthGrid : MonoBehaviour
{

    public int MinDepth;

    private Transform myTrans;
    // Use this for initialization
    void Start()
    {
        myTrans = gameObject.GetComponent<Transform>();
        SetDepth();
    }

    [ContextMenu("Execute")]
    private void SetDepth()
    {
        for (int i = 0; i < myTrans.childCount; i++)
        {
            UIWidget widget = myTrans.GetChild(i).GetComponent<UIWidget>();
            if (widget)
            {
                // Three children with MinDepth 10 get depths 13, 12 and 11; a child without a
                // UIWidget is skipped but still uses up its index.
                widget.depth = myTrans.childCount - i + MinDepth;
            }
        }
    }
}
