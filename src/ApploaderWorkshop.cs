using System;
using Assets.Scripts.Controllers.Game;

/// <summary>
/// Starts the workshop editor scene and its level background.
/// </summary>
public static class ApploaderWorkshop
{
    public static void ChangeBackground(LevelManager.Levels level)
    {
        throw new NotImplementedException("issue 8");
    }
}
