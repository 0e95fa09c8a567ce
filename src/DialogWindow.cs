/*
 * Edits a dialog line and its sound type for a track. After a plain show, OK adds a new dialog
 * through the track character window. After SelectClickAction has loaded an existing track, OK
 * updates that track instead. _updateAction and _currentTrack carry this mode from
 * SelectClickAction to OkClickAction. Close and a non-empty OK both clear the mode. After every
 * OK, and on Close, the text is emptied and the sound resets to Stilly.
 */
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;

using UnityEngine;

public class DialogWindow : WindowBase
{
    private ButtonBase _closeWindowButton;
    private ButtonBase _okButton;
    private UIInput _input;
    private UIPopupList _popList;
    /// <summary>
    /// True only between SelectClickAction and the next non-empty OK or Close; it selects update
    /// rather than add.
    /// </summary>
    private bool _updateAction = false;
    private ScrollTrackBase _currentTrack;
    /// <summary>
    /// Keeps the enum's default value until the popup changes or one of the reset paths sets
    /// Stilly.
    /// </summary>
    private WorkshopTrackData.TypeSoundE _typeSound;

    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        UIPanel panelComp = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/DialogWindow")).GetComponent<UIPanel>();
        base.Init(panelComp, windowtid);

        _closeWindowButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "CloseWindowButton").GetComponent<UIButton>(), CloseWindowAction);

        _okButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "OkButton").GetComponent<UIButton>(), OkClickAction);
        _okButton.SetLabel(Lang.Transl("Ok").ToUpper());

        _input = GOManager.GetChildByName(DragContent.gameObject, "Input").GetComponent<UIInput>();

        _popList = GOManager.GetChildByName(DragContent.gameObject, "PopupList").GetComponent<UIPopupList>();

        App.View.NGUITextLabel titleLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "TitleLabel"));
        titleLabel.SetText(Lang.Transl("Dialog Window"));

        App.View.NGUITextLabel textLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "Label"));
        textLabel.SetText(Lang.Transl("Text") + ":");

        Debug.Log("Init Dialog window");
        SetPosition(new Vector3(0f, 100f));

        EventDelegate.Add(_popList.onChange, OnChangePopList);
        // Every typed character passes through Validate before UIInput accepts it.
        _input.onValidate = Validate;

        return this;
    }

    private char Validate(string text, int pos, char ch)
    {

        // Returns '\0' for '<', '>' and the character with code 0x2116, which drops them from the
        // input; every other character is kept.
        if (ch == '<' || ch == '>' || ch == (char)(0x2116))
        {
            return '\0';
        }
        return ch;
    }

    private void OnChangePopList()
    {
        // Popup values other than these two leave _typeSound unchanged.
        switch (_popList.value)
        {
            case "Loud":
                _typeSound = WorkshopTrackData.TypeSoundE.Loud;
                break;

            case "Stilly":
                _typeSound = WorkshopTrackData.TypeSoundE.Stilly;
                break;
        }
    }

    private void OkClickAction()
    {
        // With empty text nothing is saved and the window stays open. The update mode also
        // survives, although the fields below are still reset.
        if (_input.value != string.Empty)
        {
            if (!_updateAction)
            {
                WindowsController.Instance.TrackCharacterWindow.AddDialogTrackAction(_input.value, _typeSound);
                HideOutWindow();
            }
            else
            {
                // The result of this check decides whether the edit goes through
                // AddDialogWithUpdate or UpdateDialog; both receive the same track, text and
                // sound.
                if (TrackController.CheckExistIDToNpcSpawners(_currentTrack.Id, 1))
                {
                    WindowsController.Instance.TrackCharacterWindow.AddDialogWithUpdate(_currentTrack, _input.value, _typeSound);
                }
                else
                {
                    WindowsController.Instance.TrackCharacterWindow.UpdateDialog(_currentTrack, _input.value, _typeSound);
                }
                _updateAction = false;
                HideOutWindow();
            }
        }

        // Runs after every OK, saved or not, so the next dialog starts from empty text and Stilly.
        _input.value = string.Empty;
        _typeSound = WorkshopTrackData.TypeSoundE.Stilly;
        _popList.value = _typeSound.ToString();
    }

    public void SelectClickAction(ScrollTrackBase track)
    {
        if (track == null)
        {
            return;
        }

        // The window is shown first; the track's stored text and sound type are then loaded into
        // the controls, and update mode is switched on.
        ShowInWindow();
        _currentTrack = track;
        _input.value = TrackController.GetDialogFromId(track.Id);
        _typeSound = TrackController.GetTypeSound(track.Id);
        _popList.value = _typeSound.ToString();
        _updateAction = true;
    }

    private void CloseWindowAction()
    {
        _input.value = string.Empty;
        _typeSound = WorkshopTrackData.TypeSoundE.Stilly;
        _popList.value = _typeSound.ToString();
        _updateAction = false;
        HideOutWindow();
    }

    public override void Destruct()
    {
        _closeWindowButton.Destruct();
        base.Destruct();
    }
}
