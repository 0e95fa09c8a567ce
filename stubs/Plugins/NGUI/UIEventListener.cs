// Stand-in for NGUI's UIEventListener: a component that hands the events NGUI's camera sends to its object (OnHover)
// on to the delegates set on it.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void BoolDelegate(GameObject go, bool state);

    public BoolDelegate onHover;

    // The listener of the object, added when it has none.
    public static UIEventListener Get(GameObject go)
    {
        var listener = go.GetComponent<UIEventListener>();
        if (listener == null)
            listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    private void OnHover(bool isOver)
    {
        if (onHover != null)
            onHover(gameObject, isOver);
    }
}
