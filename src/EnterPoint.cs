/*
 * Scene entry component: on Awake it restores normal time speed, turns NPC logging off outside the
 * Unity editor and starts AppLoader.
 */
using UnityEngine;

//--------------------------------------------------------------------
// This is a enter script for Unity.
//--------------------------------------------------------------------
public class EnterPoint : MonoBehaviour
{
    public Assets.Scripts.Controllers.Game.LevelManager.Levels Level;

    /// <summary>
    /// Static and shared; Awake clears it in builds, so it stays true only in the editor.
    /// </summary>
    public static bool LogNpc = true;

    public bool Vibration;

    private bool _needRescan = true;

    public Vector2 ScreenOverride = new Vector2(1280, 720);

    public bool Override = true;

    private void Awake()
    {
        Time.timeScale = 1.0f;
        if (!Application.isEditor)
        {
            EnterPoint.LogNpc = false;
        }

        AppLoader.Init();
    }
}
