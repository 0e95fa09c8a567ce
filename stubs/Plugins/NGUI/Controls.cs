// Stand-in for NGUI's controls (UIButton, UIToggle, UIInput, UIPopupList, UIScrollBar): they keep their state, run their
// event lists (a button's OnClick message runs onClick, a toggle's flips its value; setting a toggle's, input's or popup list's value runs onChange)
// and draw nothing.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public Color hover = new Color(0.88f, 0.88f, 0.88f, 1f);
    public Color disabledColor = Color.grey;
    public bool isEnabled = true;

    Color _defaultColor = Color.white;

    public Color defaultColor
    {
        get { return _defaultColor; }
        set { _defaultColor = value; }
    }

    // The colour the button shows in its current state, applied to the widget it tints.
    public void UpdateColor(bool instant)
    {
        var widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.color = isEnabled ? _defaultColor : disabledColor;
    }

    private void OnClick()
    {
        if (isEnabled)
            EventDelegate.Execute(onClick);
    }
}

// The stand-in's own base (not NGUI API) of the controls whose value runs onChange when it changes.
public abstract class UIValueControl<T> : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();

    protected T _value;

    public T value
    {
        get { return _value; }
        set
        {
            if (EqualityComparer<T>.Default.Equals(_value, value))
                return;
            _value = value;
            EventDelegate.Execute(onChange);
        }
    }
}

public class UIToggle : UIValueControl<bool>
{
    // A click flips the toggle, as NGUI's camera clicking it does.
    private void OnClick()
    {
        if (enabled)
            value = !value;
    }
}

public class UIInput : UIValueControl<string>
{
    // Returns the character to add, or '\0' to reject it.
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public OnValidate onValidate;
    public string defaultText = string.Empty;

    public UIInput()
    {
        _value = string.Empty;
    }
}

public class UIPopupList : UIValueControl<string>
{
}

public class UIScrollBar : MonoBehaviour
{
    float _value;

    public float value
    {
        get { return _value; }
        set { _value = Mathf.Clamp01(value); }
    }
}
