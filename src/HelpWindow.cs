/*
 * Builds a help window: Init instantiates the HelpWindow prefab, fills a scrolling text label and
 * a title from translation keys, and wires a close button that hides the window.
 */
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;
using App.View;
public class HelpWindow : WindowBase
{
    private ButtonBase _closeWindowButton;

    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        var panel = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/HelpWindow"))
            .GetComponent<UIPanel>();
        base.Init(panel, windowtid);
        Debug.Log(panel);
        // Walks DragContent, Vertical and Scroll View by name to reach ContentTextLabel, so the
        // prefab hierarchy must keep these names.
        var dragContent = GOManager.GetChildByName(Clip.gameObject, "DragContent");
        var vertical = GOManager.GetChildByName(dragContent.gameObject, "Vertical");
        var scrollView = GOManager.GetChildByName(vertical, "Scroll View");
        var textLabel = new NGUITextLabel(GOManager.GetChildByName(scrollView, "ContentTextLabel"), false);
        // The whole help body comes from a single translation entry.
        textLabel.SetText(Lang.Transl("workshop_help_window"));

        var label = new NGUITextLabel(
            GOManager.GetChildByName(dragContent.gameObject, "Label"),
            false);
        label.SetText(Lang.Transl("Help Window"));

        _closeWindowButton =
            AddButton(
                GOManager.GetChildByName(dragContent, "CloseWindowButton").GetComponent<UIButton>(),
                CloseWindowAction);

        SetPosition(new Vector3(20, -100));
        return this;
    }
    private void CloseWindowAction()
    {
        HideOutWindow();
    }
    
    #region BaseDestructor

    /// <summary>
    /// Destructs the close button explicitly before the base window teardown.
    /// </summary>
    public override void Destruct()
    {
        _closeWindowButton.Destruct();

        base.Destruct();
    }
    #endregion
}
