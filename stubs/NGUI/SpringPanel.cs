// Stand-in for NGUI's SpringPanel: moves a scroll view to a target; here it gets there on its next frame.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;

    private void Update()
    {
        transform.localPosition = target;
        enabled = false;
    }
}
