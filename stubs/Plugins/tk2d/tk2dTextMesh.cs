// Stand-in for the 2D Toolkit text mesh and font data: text and style are kept, nothing is drawn.
using UnityEngine;

public class tk2dFontData : MonoBehaviour
{
}

public class tk2dTextMesh : MonoBehaviour
{
    public tk2dFontData font;
    public bool inlineStyling;
    public int maxChars = 16;
    public string text = string.Empty;
    public Color color = Color.white;

    public void Commit()
    {
    }
}
