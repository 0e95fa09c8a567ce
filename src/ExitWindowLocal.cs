/*
 * Shows the workshop menu with save, publish, back and quit buttons. Each button hands off to
 * WindowsController or WorkshopController. Init creates the panel, translates each button's child
 * "Label" and places the panel. Publishing goes through a warning check first, and the window is
 * flagged as not showable in play mode.
 */
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

public class ExitWindowLocal : WindowBase
{
    private ButtonBase _saveButton;
    private ButtonBase _publishButton;
    private ButtonBase _backButton;
    private ButtonBase _quitButton;

    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        UIPanel panelComp = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/ExitWindowLocal")).GetComponent<UIPanel>();
        base.Init(panelComp, windowtid);

        App.View.NGUITextLabel textLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "Label"));
        textLabel.SetText(Lang.Transl("menu").ToUpper());

        _saveButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "SaveButton").GetComponent<UIButton>(), ShowSaveMenu);
        // Each button's caption lives on a child object named "Label" under the button itself, not
        // directly under the drag content.
        App.View.NGUITextLabel saveLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(_saveButton.GetButtonComp().gameObject, "Label"));
        saveLabel.SetText(Lang.Transl("save local").ToUpper());

        _backButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "BackButton").GetComponent<UIButton>(), CloseMenu);
        App.View.NGUITextLabel backLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(_backButton.GetButtonComp().gameObject, "Label"));
        backLabel.SetText(Lang.Transl("back").ToUpper());

        _publishButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "PublishButton").GetComponent<UIButton>(), ShowPublishMenu);
        App.View.NGUITextLabel publishLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(_publishButton.GetButtonComp().gameObject, "Label"));
        publishLabel.SetText(Lang.Transl("publish new").ToUpper());

        _quitButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "QuitButton").GetComponent<UIButton>(), Quit);
        App.View.NGUITextLabel quitLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(_quitButton.GetButtonComp().gameObject, "Label"));
        quitLabel.SetText(Lang.Transl("quit").ToUpper());

        SetPosition(new Vector3(0f, 120f, -355f));
        // This flag marks the menu as one that may not be shown while the workshop is in play
        // mode.
        CanShowInPlayMode = false;
        return this;
    }

    private void ShowSaveMenu()
    {
        WindowsController.ShowSavePublishWindow(SavePublishWindow.SavePublishType.SaveType);
    }

    private void ShowPublishMenu()
    {
        // If the warning window's check returns true, the warning windows open instead of the
        // publish form. The publish form opens only when the check returns false.
        if (!WindowsController.Instance.WarningWindow.CheckCountItemsFromStart())
        {
            WindowsController.ShowSavePublishWindow(SavePublishWindow.SavePublishType.PublishType);
        }
        else
        {
            WindowsController.ShowWarnignWindows();
        }
    }

    private void CloseMenu()
    {
        // Back does not just hide this window; it goes through WindowsController.OpenMenu.
        WindowsController.OpenMenu();
    }

    private void Quit()
    {
        WorkshopController.QuitWorkshop(true);
    }
}
