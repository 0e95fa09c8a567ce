/*
 * Shows a small information window whose text lists how many workshop items exist and how many of
 * them are selected. Init wires a close button and a title and registers PrintEditItemsInfo with
 * FrameCreator; Destruct removes that registration. Text is built by appending lines to the
 * label's current content.
 */
using System.Linq;
using App.View;
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

public class InformationWindow : WindowBase
{
    #region members and Constructor

    private ButtonBase _closeWindowButton;
    private UIScrollView _scrollViewComp;
    private NGUITextLabel _textLabel;

    #endregion

    #region Public and private methods

    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        var panel = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/InformationWindow"))
            .GetComponent<UIPanel>();
        base.Init(panel, windowtid);

        _closeWindowButton =
            AddButton(
                GOManager.GetChildByName(DragContent.gameObject, "CloseWindowButton").GetComponent<UIButton>(),
                CloseWindowAction);

        _textLabel = new NGUITextLabel(
            GOManager.GetChildByName(DragContent.gameObject, "Text"),
            false);

        var label = new NGUITextLabel(
            GOManager.GetChildByName(DragContent.gameObject, "Label"),
            false);
        label.SetText(Lang.Transl("Information Window"));

        SetPosition(new Vector3(0, 100));

        // Registered with a 0.2f argument; each call rebuilds both counts from
        // WorkshopController's item list.
        FrameCreator.AddNormal(PrintEditItemsInfo, 0.2f);
        return this;
    }

    /// <summary>
    /// When clearPrev is true the text is replaced, otherwise a new line is appended;
    /// PrintEditItemsInfo clears the label, so custom text lasts only until its next call.
    /// </summary>
    public void PrintCustomText(string text, bool clearPrev)
    {
        if (clearPrev)
        {
            _textLabel.SetText(string.Empty);
        }
        AddText(text);
    }


    /// <summary>
    /// Example with 12 items, 3 of them selected: "Objects on scene: 12\nSelected objects: 3\n",
    /// with the prefixes translated.
    /// </summary>
    public void PrintEditItemsInfo()
    {
        _textLabel.SetText(string.Empty);
        AddText(Lang.Transl("Objects on scene:") + " " + WorkshopController.GetItemsList().Count());
        AddText(Lang.Transl("Selected objects:") + " " + WorkshopController.GetItemsList().Where(e => e.GetData().IsSelected).ToList().Count);
    }


    /// <summary>
    /// Reads the label back and rewrites it with the text and a trailing newline, so each call adds
    /// one line.
    /// </summary>
    private void AddText(string text)
    {
        _textLabel.SetText(_textLabel.GetText() + text + "\n");
    }

    private void CloseWindowAction()
    {
        HideOutWindow();
    }
    #endregion

    #region BaseDestructor

    /// <summary>
    /// Unregisters the periodic print before destroying the close button and the window.
    /// </summary>
    public override void Destruct()
    {
        FrameCreator.RemoveNormal(PrintEditItemsInfo);
        _closeWindowButton.Destruct();

        base.Destruct();
    }
    #endregion
}
