/*
 * Sets the hardware cursor to the given texture and hotspot offset when the component wakes, and
 * restores the default cursor when it is destroyed.
 */
using UnityEngine;

public class WorkshopCursor : MonoBehaviour
{
    #region Fields
    public Texture2D texture;
    public Vector2 offset;
    #endregion
    #region Methods
    void Awake()
    {
        Cursor.SetCursor(texture, offset, CursorMode.Auto);
    }

    void OnDestroy()
    {
        Cursor.SetCursor(null, offset, CursorMode.Auto);
    }
    #endregion
}
