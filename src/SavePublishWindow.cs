/*
 * Lets the user name and describe the edited level, then saves it locally, publishes it as a new
 * item or updates the published one. Init must run first: it places the window's prefab from
 * Resources under the workshop UI root, wires the close and OK buttons and finds the caption label
 * and the two inputs. ShowWindow records which action OK will run, sets the caption and fills the
 * inputs from workshopUGCData; OkAction hands the inputs' text to WorkshopFileController and hides
 * the window.
 */
using System;
using App.View;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.LevelManagement;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

/// <summary>
/// The window that saves the edited level or publishes it to the Steam Workshop.
/// </summary>
public class SavePublishWindow : WindowBase
{
    /// <summary>
    /// Picks which WorkshopFileController call OK makes and which caption the window shows.
    /// </summary>
    public enum SavePublishType
    {
        SaveType,
        PublishType,
        UpdateType
    }

    private NGUITextLabel _label;
    private UIInput _titleInput;
    private UIInput _descriptionInput;
    /// <summary>
    /// Read only by OkAction, so it keeps whatever the last ShowWindow set; before any ShowWindow
    /// it is SaveType, the enum's default.
    /// </summary>
    private SavePublishType _type;

    public WindowBase Init(WindowsController.WindowTidE windowTid)
    {
        // GetComponent reads the UIPanel from the new object's root, so the prefab must carry it
        // there.
        var panelComp = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/SavePublishWindow")).GetComponent<UIPanel>();
        base.Init(panelComp, windowTid);

        // Children are looked up by name under DragContent, so the prefab must keep the names
        // Label, CloseWindowButton, TitleInput, DescriptionInput and OkButton.
        _label = new NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "Label"));
        AddButton(GOManager.GetChildByName(DragContent.gameObject, "CloseWindowButton").GetComponent<UIButton>(), CloseWindowAction);
        _titleInput = GOManager.GetChildByName(DragContent.gameObject, "TitleInput").GetComponent<UIInput>();
        _descriptionInput = GOManager.GetChildByName(DragContent.gameObject, "DescriptionInput").GetComponent<UIInput>();

        var okButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "OkButton").GetComponent<UIButton>(), OkAction);
        // The OK caption is translated once here, while the window caption is set again on every
        // ShowWindow.
        var okLabel = new NGUITextLabel(GOManager.GetChildByName(okButton.GetButtonComp().gameObject, "Label"));
        okLabel.SetText(Lang.Transl("Ok").ToUpper());
        return this;
    }

    /// <summary>
    /// Fades the window in for one kind of action, its inputs filled with the level's title and
    /// description.
    /// </summary>
    public void ShowWindow(Action onShow, SavePublishType type)
    {
        _type = type;
        // SaveType falls through both tests and keeps this caption, so it shows the translation of
        // "save local" in capitals.
        var caption = "save local";
        if (type == SavePublishType.PublishType)
        {
            caption = "publish new";
        }
        else if (type == SavePublishType.UpdateType)
        {
            caption = "update";
        }
        _label.SetText(Lang.Transl(caption).ToUpper());
        // The inputs are overwritten from workshopUGCData on every show, so text left from an
        // earlier opening that was closed without OK is discarded.
        _titleInput.value = WorkshopController.Instance.workshopUGCData.title;
        _descriptionInput.value = WorkshopController.Instance.workshopUGCData.description;
        ShowInWindow(onShow);
    }

    private void OkAction()
    {
        // Each case passes the current input text and then hides the window; a value outside the
        // three does nothing and leaves the window open.
        switch (_type)
        {
            case SavePublishType.SaveType:
                WorkshopFileController.Save(_titleInput.value, _descriptionInput.value);
                HideOutWindow();
                break;
            case SavePublishType.PublishType:
                WorkshopFileController.SaveAndPublish(_titleInput.value, _descriptionInput.value);
                HideOutWindow();
                break;
            case SavePublishType.UpdateType:
                WorkshopFileController.SaveAndUpdate(_titleInput.value, _descriptionInput.value);
                HideOutWindow();
                break;
        }
    }

    private void CloseWindowAction()
    {
        HideOutWindow();
    }
}
