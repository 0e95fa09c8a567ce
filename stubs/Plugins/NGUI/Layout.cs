// Stand-in for NGUI's layout components (UIGrid, UIScrollView): a grid lays its active children out in a column or row
// (with sorting Vertical, highest local y first) and calls onReposition; a scroll view keeps nothing to draw.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical
    }

    public enum Sorting
    {
        None,
        Vertical
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public OnReposition onReposition;

    // Places the active children one cell apart, in their order under the grid or, sorted Vertical, by their local y
    // from the highest down (ties keep their order).
    public void Reposition()
    {
        var children = new List<Transform>();
        foreach (Transform child in transform)
            children.Add(child);
        if (sorting == Sorting.Vertical)
            children = children.OrderByDescending(e => e.localPosition.y).ToList();
        var index = 0;
        foreach (var child in children)
        {
            if (!child.gameObject.activeSelf)
                continue;
            child.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(index * cellWidth, 0f, child.localPosition.z)
                : new Vector3(0f, -index * cellHeight, child.localPosition.z);
            index++;
        }
        if (onReposition != null)
            onReposition();
    }
}

public class UIScrollView : MonoBehaviour
{
    public void UpdatePosition()
    {
    }

    public void UpdateScrollbars()
    {
    }

    public void ResetPosition()
    {
    }
}
