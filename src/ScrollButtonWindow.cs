using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

/// <summary>
/// The window of scroll buttons over the edited level.
/// </summary>
public class ScrollButtonWindow : WindowBase
{
    public WindowBase Init(WindowsController.WindowTidE windowTid)
    {
        var clip = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/ScrollButtonWindow"))
            .GetComponent<UIPanel>();
        base.Init(clip, windowTid);
        return this;
    }
}
