// Stand-in for NGUI's UIWrapContent: a long list shown by a few reused rows, each told the list index it shows.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    /// <summary>
    /// Orders the rows top to bottom by their y and hands every row, as NGUI does, to
    /// onInitializeItem: row i gets the real index -i (rows run down from 0), inside
    /// [minIndex, maxIndex] or not.
    /// </summary>
    public void SortBasedOnScrollMovement()
    {
        List<Transform> rows = new List<Transform>();
        foreach (Transform child in transform)
        {
            rows.Add(child);
        }
        rows = rows.OrderByDescending(t => t.localPosition.y).ToList();
        for (int i = 0; i < rows.Count; i++)
        {
            int realIndex = -i;
            if (onInitializeItem != null)
            {
                onInitializeItem(rows[i].gameObject, i, realIndex);
            }
        }
    }
}
