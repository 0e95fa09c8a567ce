/*
 * Builds the workshop's exit menu window and sends each of its five buttons to a WindowsController
 * or WorkshopController action. Init instantiates the ExitWindowPublic prefab under the UI root,
 * wires each named child button, and sets each button's child Label to an uppercased translation.
 * Save, update and publish all open the same save/publish window in different modes, and
 * publishing first depends on the warning window's item check.
 */
using System;
using App.View;
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Npc;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

public class ExitWindowPublic : WindowBase
{
    private ButtonBase _saveButton;
    private ButtonBase _publishButton;
    private ButtonBase _updateButton;
    private ButtonBase _backButton;
    private ButtonBase _quitButton;

    /// <summary>
    /// Child lookups read DragContent, so they come after base.Init; each button's text is in a
    /// child named Label under the button itself.
    /// </summary>
    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        var panel = NGUITools
            .AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/ExitWindowPublic"))
            .GetComponent<UIPanel>();
        base.Init(panel, windowtid);

        // Header label
        var label =
            new NGUITextLabel(
                GOManager.GetChildByName(DragContent.gameObject, "Label"),
                false);
        // Keys are lowercase and the translated result is uppercased, so the displayed text is the
        // translation in capitals.
        label.SetText(Lang.Transl("menu").ToUpper());

        // Update button
        _updateButton =
            AddButton(
                GOManager.GetChildByName(DragContent.gameObject, "UpdateButton").GetComponent<UIButton>(),
                ShowUpdateMenu);
        var updateLabel =
            new NGUITextLabel(
                GOManager.GetChildByName(_updateButton.GetButtonComp().gameObject, "Label"),
                false);
        updateLabel.SetText(Lang.Transl("update").ToUpper());

        // Back button
        _backButton =
            AddButton(
                GOManager.GetChildByName(DragContent.gameObject, "BackButton").GetComponent<UIButton>(),
                CloseMenu);
        var backLabel =
            new NGUITextLabel(
                GOManager.GetChildByName(_backButton.GetButtonComp().gameObject, "Label"),
                false);
        backLabel.SetText(Lang.Transl("back").ToUpper());

        // Save button
        _saveButton =
            AddButton(
                GOManager.GetChildByName(DragContent.gameObject, "SaveButton").GetComponent<UIButton>(),
                ShowSaveMenu);
        var saveLabel =
            new NGUITextLabel(
                GOManager.GetChildByName(_saveButton.GetButtonComp().gameObject, "Label"),
                false);
        saveLabel.SetText(Lang.Transl("save local").ToUpper());

        // Publish map
        _publishButton =
            AddButton(
                GOManager.GetChildByName(DragContent.gameObject, "PublishButton").GetComponent<UIButton>(),
                ShowPublishMenu);
        var publishLabel =
            new NGUITextLabel(
                GOManager.GetChildByName(_publishButton.GetButtonComp().gameObject, "Label"),
                false);
        publishLabel.SetText(Lang.Transl("publish new").ToUpper());
        
        // Quit button
        _quitButton =
            AddButton(
                GOManager.GetChildByName(DragContent.gameObject, "QuitButton").GetComponent<UIButton>(),
                Quit);
        var quitLabel =
            new NGUITextLabel(
                GOManager.GetChildByName(_quitButton.GetButtonComp().gameObject, "Label"),
                false);
        quitLabel.SetText(Lang.Transl("quit").ToUpper());

        SetPosition(new Vector3(0, 120, -355));
        CanShowInPlayMode = false;

        return this;
    }

    /// <summary>
    /// Update, save and publish share one SavePublishWindow; only the SavePublishType passed to it
    /// differs.
    /// </summary>
    private void ShowUpdateMenu()
    {
        WindowsController.ShowSavePublishWindow(SavePublishWindow.SavePublishType.UpdateType);
    }

    private void ShowSaveMenu()
    {
        WindowsController.ShowSavePublishWindow(SavePublishWindow.SavePublishType.SaveType);
    }

    /// <summary>
    /// When CheckCountItemsFromStart returns true, the warning windows are shown instead of the
    /// publish dialog, so publishing cannot start from here until that check returns false.
    /// </summary>
    private void ShowPublishMenu()
    {
        if (!WindowsController.Instance.WarningWindow.CheckCountItemsFromStart())
        {
            WindowsController.ShowSavePublishWindow(SavePublishWindow.SavePublishType.PublishType);
        }
        else
        {
            WindowsController.ShowWarnignWindows();
        }
    }

    /// <summary>
    /// The Back button calls WindowsController.OpenMenu rather than hiding this window directly.
    /// </summary>
    private void CloseMenu()
    {
        WindowsController.OpenMenu();
    }

    private void Quit()
    {
        WorkshopController.QuitWorkshop(true);
    }
}
