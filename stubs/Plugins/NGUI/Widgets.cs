// Stand-in for NGUI's widgets and panels (UIWidget, UIPanel, UILabel, UISprite, UIAnchor): they keep their state
// (alpha, colour, size, text) and draw nothing.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    public virtual float alpha { get; set; }

    public UIRect()
    {
        alpha = 1f;
    }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;

    public override float alpha
    {
        get { return color.a; }
        set { color = new Color(color.r, color.g, color.b, value); }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}

public class UIPanel : UIRect
{
    float _alpha = 1f;

    // As in NGUI, a panel's alpha stays between 0 and 1.
    public override float alpha
    {
        get { return _alpha; }
        set { _alpha = Mathf.Clamp01(value); }
    }
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
}

public class UISprite : UIWidget
{
}

public class UIAnchor : MonoBehaviour
{
}
