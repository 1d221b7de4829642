// Stand-in for NGUI's UITable: lays its children out in their order.
using UnityEngine;

public class UITable : MonoBehaviour
{
    /// <summary>
    /// Nothing is drawn and the table does not sort, so its children already stand in order.
    /// </summary>
    public void Reposition()
    {
    }
}
