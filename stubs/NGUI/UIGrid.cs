// Stand-in for NGUI's UIGrid: lays its children out in order (here: keeps them in sibling order).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellHeight = 200f;
    public bool repositionNow;
    public Comparison<Transform> onCustomSort;

    /// <summary>
    /// With onCustomSort set, the children are put in that order (stable for equal ones); without it
    /// they keep their order.
    /// </summary>
    public void Reposition()
    {
        repositionNow = false;
        if (onCustomSort == null)
        {
            return;
        }
        // A child the sort cannot compare (a clone template, which the prefab keeps inactive and
        // outside the sort) stays behind the sorted ones.
        List<Transform> children = new List<Transform>();
        foreach (Transform child in transform)
        {
            try
            {
                onCustomSort(child, child);
                children.Add(child);
            }
            catch (FormatException)
            {
            }
        }
        int index = 0;
        foreach (Transform child in children.OrderBy(t => t, Comparer<Transform>.Create(onCustomSort)).ToList())
        {
            child.SetSiblingIndex(index++);
        }
    }

    private void LateUpdate()
    {
        if (repositionNow)
        {
            Reposition();
        }
    }
}
