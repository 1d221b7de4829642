// Stand-in for NGUI's UIDrawCall: the render batch a widget would be drawn in.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue;
    public int sortingOrder;
}
