using System;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;

/// <summary>
/// The window of scroll buttons over the edited level.
/// </summary>
public class ScrollButtonWindow : WindowBase
{
    public WindowBase Init(WindowsController.WindowTidE windowTid)
    {
        throw new NotImplementedException("issue 8");
    }
}
