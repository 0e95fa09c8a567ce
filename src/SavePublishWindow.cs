using System;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;

/// <summary>
/// The window that saves the edited level or publishes it to the Steam Workshop.
/// </summary>
public class SavePublishWindow : WindowBase
{
    public enum SavePublishType
    {
        SaveType,
        PublishType,
        UpdateType
    }

    public WindowBase Init(WindowsController.WindowTidE windowTid)
    {
        throw new NotImplementedException("issue 9");
    }

    public void ShowWindow(Action onShow, SavePublishType type)
    {
        throw new NotImplementedException("issue 9");
    }
}
