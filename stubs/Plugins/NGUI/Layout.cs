// Stand-in for NGUI's layout components (UIGrid, UIScrollView): a grid lays its active children out in a column or row and
// calls onReposition; a scroll view keeps nothing to draw.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public OnReposition onReposition;

    // Places the active children one cell apart, in their order under the grid.
    public void Reposition()
    {
        var index = 0;
        foreach (Transform child in transform)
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
