/*
 * Wraps one row clip in the workshop's track lists and routes its buttons to the track creator,
 * character track and dialog windows. Init finds optional RemoveButton, UpButton, DownButton and
 * AddButton children plus a Label, binds five ButtonBase wrappers, and records the main button's
 * disabled, default and hover colours as the selected, normal and hover colours. scrollTrackType,
 * _status and the dialog, command-dialog and node flags decide which window a click reaches and
 * which colours and child buttons are shown. Selection is shown by swapping the main button's
 * default and hover colours, and a row in IsCommand status ignores Select and Deselect. Node names
 * are kept as WorkshopNodeData and handed out either as copied strings or as the live list.
 */
using UnityEngine;
using System;
using GameObjectManager = Assets.Scripts.Core.GameObjectManager;
using Workshop = Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using System.Collections.Generic;

public class ScrollTrackBase
{
    public GameObject Clip;
    private UILabel _label;
    private bool _isInit;
    /// <summary>
    /// Kept apart from the label text; hover lookup matches it against the TargetMonoRef name of
    /// node items.
    /// </summary>
    private string Name;
    public ScrollTrackE scrollTrackType;
    private StatusE _status;
    public enum ScrollTrackE { Nodes, Track, CharacterTrack }
    public enum StatusE { Normal, Selected, IsCommand }
    /// <summary>
    /// Stays -1 until a caller assigns it through Id.
    /// </summary>
    private int id = -1;
    private ButtonBase _button = new ButtonBase();
    private ButtonBase _buttonRemove = new ButtonBase();
    private ButtonBase _buttonUp = new ButtonBase();
    private ButtonBase _buttonDown = new ButtonBase();
    private ButtonBase _buttonAdd = new ButtonBase();
    private Color _colorSelected;
    private Color _colorNormal;
    private Color _colorHover;
    private List<Workshop.WorkshopNodeData> _nodeList = new List<Workshop.WorkshopNodeData>();
    private bool _isCommandDialog;
    /// <summary>
    /// Fixed colours for command rows and dialog rows, used in place of the colours read from the
    /// button.
    /// </summary>
    private Color _colorNormalCommand = new Color(1f, 0.6f, 0f);
    private Color _colorHoverCommand = new Color(1f, 0.93f, 0f);
    private Color _colorNormalDialog = new Color(0.86f, 0.56f, 1f);
    private Color _colorHoverDialog = new Color(1f, 0.74f, 0.98f);
    private bool _isDialog;
    private bool _isNode;

    #region Constructor
    public ScrollTrackBase(GameObject clip)
    {
        Init(clip);
    }

    /// <summary>
    /// A null clip returns early. The four child buttons are optional and a missing one is passed
    /// to ButtonBase.Init as null, but the clip itself must carry a UIButton because its colours
    /// are read below.
    /// </summary>
    public void Init(GameObject clip)
    {
        if (clip == null)
            return;
        Clip = clip;
        // Sets the type without applying any style; SetType is what applies the matching style.
        scrollTrackType = ScrollTrackE.Track;
        var buttonComponent = clip.GetComponent<UIButton>();
        UIButton buttonRemove = null;
        UIButton buttonUp = null;
        UIButton buttonDown = null;
        UIButton buttonAdd = null;
        GameObject buttonRemoveGo = GameObjectManager.GOManager.GetChildByName(clip, "RemoveButton");
        if (buttonRemoveGo != null)
        {
            buttonRemove = buttonRemoveGo.GetComponent<UIButton>();
        }

        GameObject buttonUpGo = GameObjectManager.GOManager.GetChildByName(clip, "UpButton");
        if (buttonUpGo != null)
        {
            buttonUp = buttonUpGo.GetComponent<UIButton>();
        }

        GameObject buttonDownGo = GameObjectManager.GOManager.GetChildByName(clip, "DownButton");
        if (buttonDownGo != null)
        {
            buttonDown = buttonDownGo.GetComponent<UIButton>();
        }

        GameObject buttonAddGo = GameObjectManager.GOManager.GetChildByName(clip, "AddButton");
        if (buttonAddGo != null)
        {
            buttonAdd = buttonAddGo.GetComponent<UIButton>();
        }

        GameObject labelGo = GameObjectManager.GOManager.GetChildByName(clip, "Label");
        if (labelGo != null)
        {
            _label = labelGo.GetComponent<UILabel>();
        }

        _button.Init(buttonComponent, ClickAction);
        _buttonRemove.Init(buttonRemove, ClickRemoveAction);
        _buttonUp.Init(buttonUp, ClickUpAction);
        _buttonDown.Init(buttonDown, ClickDownAction);
        _buttonAdd.Init(buttonAdd, ClickAddAction);
        _isInit = true;
        // The button's disabled colour is reused as the selected colour, so selection never needs
        // the button to be disabled.
        _colorSelected = buttonComponent.disabledColor;
        _colorNormal = buttonComponent.defaultColor;
        _colorHover = buttonComponent.hover;
        _button.SetHoverEnter(OnHoverEnterAction);
        _button.SetHoverExit(OnHoverExitAction);
    }
    #endregion

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    /// <summary>
    /// For node rows, finds the first workshop item of type NodeItem whose target name equals Name
    /// and frames it in the scene; leaving the row clears that frame.
    /// </summary>
    private void OnHoverEnterAction()
    {
        if (scrollTrackType == ScrollTrackE.Nodes || _isNode)
        {
            var item = Workshop.WorkshopController.GetItemsList().Find(e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NodeItem
               && e.GetData().TargetMonoRef.name == Name);
            if (item != null)
            {
                Workshop.WorkshopSceneItemController.AddItemToFrame(item);
            }
        }
    }
    private void OnHoverExitAction()
    {
        if (scrollTrackType == ScrollTrackE.Nodes || _isNode)
        {
            Workshop.WorkshopSceneItemController.ClearFrameItem();
        }
    }
    /// <summary>
    /// True applies the dialog colours at once; false only clears the flag and leaves the current
    /// colours.
    /// </summary>
    public void SetIsCommandDialog(bool state)
    {
        _isCommandDialog = state;
        if (state)
            SetDialogStyle();
    }

    public bool GetIsCommandDialog()
    {
        return _isCommandDialog;
    }

    public void SetIsDialog(bool state)
    {
        _isDialog = state;
    }

    public void SetIsNode(bool state)
    {
        _isNode = state;
    }

    public bool GetIsNode()
    {
        return _isNode;
    }

    public bool GetIsDialog()
    {
        return _isDialog;
    }
    /// <summary>
    /// Compares b's y with a's, giving descending order. Example: a.y = 10, b.y = 5 →
    /// 5.CompareTo(10) = -1, so a sorts first and higher rows come first.
    /// </summary>
    public static int SortVertical(ScrollTrackBase a, ScrollTrackBase b)
    {
        var posB = b.Clip.transform.localPosition;
        return posB.y.CompareTo(a.Clip.transform.localPosition.y);
    }

    #region Increments
    public StatusE GetStatus()
    {
        return _status;
    }

    /// <summary>
    /// Only stores the status without repainting; SetItemStyle, Select and Deselect read it later.
    /// </summary>
    public void SetStatus(StatusE Status)
    {
        _status = Status;
    }

    /// <summary>
    /// Default and hover are both set to the selected colour so hovering a selected row does not
    /// change it; UpdateColor(true) repaints at once.
    /// </summary>
    public void Select()
    {
        if (GetStatus() == StatusE.IsCommand) return;
        _status = StatusE.Selected;
        _button.GetButtonComp().defaultColor = _colorSelected;
        _button.GetButtonComp().hover = _colorSelected;
        _button.GetButtonComp().UpdateColor(true);
    }

    public void Deselect()
    {
        if (GetStatus() == StatusE.IsCommand) return;
        _status = StatusE.Normal;
        _button.GetButtonComp().defaultColor = _colorNormal;
        _button.GetButtonComp().hover = _colorHover;
        _button.GetButtonComp().UpdateColor(true);
    }

    /// <summary>
    /// Hides the Remove button, which needs the RemoveButton child to have been found in Init;
    /// dialog rows then get the dialog colours instead of the command colours.
    /// </summary>
    public void SetCommandTrackStyle()
    {
        _buttonRemove.GetButtonComp().gameObject.SetActive(false);
        _button.GetButtonComp().defaultColor = _colorNormalCommand;
        _button.GetButtonComp().hover = _colorHoverCommand;
        if (_isDialog) SetDialogStyle();
    }

    public void SetCharacterCommandTrackStyle()
    {
        _buttonAdd.GetButtonComp().gameObject.SetActive(false);
        _button.GetButtonComp().defaultColor = _colorNormalCommand;
        _button.GetButtonComp().hover = _colorHoverCommand;
        if(_isDialog) SetDialogStyle();
    }

    /// <summary>
    /// Both style setters only assign colours; the button repaints when its colour is next updated.
    /// </summary>
    public void SetDialogStyle()
    {
        _button.GetButtonComp().defaultColor = _colorNormalDialog;
        _button.GetButtonComp().hover = _colorHoverDialog;
    }

    public void SetDefaultStyle()
    {
        _button.GetButtonComp().defaultColor = _colorNormal;
        _button.GetButtonComp().hover = _colorHover;
    }

    private void SetCharacterTrackStyle()
    {
        _buttonAdd.GetButtonComp().gameObject.SetActive(false);
    }

    public void SetName(string text)
    {
        if (text != null) Name = text;
    }

    public string GetName()
    {
        return Name;
    }

    /// <summary>
    /// Replaces the node list with one WorkshopNodeData per name; a null argument leaves the
    /// current list unchanged.
    /// </summary>
    public void SetNodeList(List<string> nodeList)
    {
        if (nodeList == null) return;
        if (_nodeList == null) _nodeList = new List<Workshop.WorkshopNodeData>();
        else _nodeList.Clear();
        foreach (var item in nodeList)
        {
            Workshop.WorkshopNodeData data = new Workshop.WorkshopNodeData();
            data.Name = item;
            _nodeList.Add(data);
        }
    }

    /// <summary>
    /// Returns a new list of names, while GetNodeDataList returns the live list itself.
    /// </summary>
    public List<string> GetNodeList()
    {
        List<string> stringList = new List<string>();
        foreach (var item in _nodeList)
        {
            stringList.Add(item.Name);
        }
        return stringList;
    }

    /// <summary>
    /// Appends to the existing entries without clearing them, unlike SetNodeList.
    /// </summary>
    public void SetNodeDataList(List<Workshop.WorkshopNodeData> nodeList)
    {
        if (nodeList == null) return;
        _nodeList.AddRange(nodeList);
    }

    public List<Workshop.WorkshopNodeData> GetNodeDataList()
    {
        return _nodeList;
    }

    public void SetType(ScrollTrackE type)
    {
        scrollTrackType = type;
        SetItemStyle(type);
    }

    /// <summary>
    /// Resets to the default colours, then picks at most one branch. Example: CharacterTrack with
    /// IsCommand and _isNode true skips the second branch and only hides the Add button. Buttons
    /// hidden by an earlier call are not shown again.
    /// </summary>
    public void SetItemStyle(ScrollTrackE type)
    {
        SetDefaultStyle();
        if (type == ScrollTrackE.Track && GetStatus() == StatusE.IsCommand)
            SetCommandTrackStyle();
        else if (type == ScrollTrackE.CharacterTrack && GetStatus() == StatusE.IsCommand && !_isNode)
            SetCharacterCommandTrackStyle();
        else if (type == ScrollTrackE.CharacterTrack)
            SetCharacterTrackStyle();
    }

    /// <summary>
    /// Null or empty text keeps the current label.
    /// </summary>
    public void SetLabel(string text)
    {
        if (text != null && text != string.Empty)
            _label.text = text;
    }

    /// <summary>
    /// Non-command Track rows select themselves in the track creator window and show it;
    /// CharacterTrack rows act only when flagged as dialog; Nodes rows do nothing on click.
    /// </summary>
    public virtual void ClickAction()
    {
        if (scrollTrackType == ScrollTrackE.Track && GetStatus() != StatusE.IsCommand)
        {
            Workshop.WindowsController.Instance.TrackCreatorWindow.SelectTrackAction(this);
            Workshop.WindowsController.Instance.TrackCreatorWindow.ShowInWindow();
        }
        else if (scrollTrackType == ScrollTrackE.CharacterTrack && GetIsDialog())
        {
            Workshop.WindowsController.Instance.DialogWindow.SelectClickAction(this);
        }
    }

    /// <summary>
    /// Track and Nodes rows both go to the track creator window with their type; CharacterTrack
    /// rows go to the character track window.
    /// </summary>
    public virtual void ClickRemoveAction()
    {
        switch (scrollTrackType)
        {
            case ScrollTrackE.Track:
                Workshop.WindowsController.Instance.TrackCreatorWindow.RemoveTrackItemAction(scrollTrackType, this);
                break;
            case ScrollTrackE.Nodes:
                Workshop.WindowsController.Instance.TrackCreatorWindow.RemoveTrackItemAction(scrollTrackType, this);
                break;
            case ScrollTrackE.CharacterTrack:
                RemoveCharacterTrackItem();
                break;
            default:
                break;
        }
    }
    private void RemoveCharacterTrackItem()
    {
        Workshop.WindowsController.Instance.TrackCharacterWindow.RemoveTrackItemAction(this);
    }

    public virtual void ClickUpAction()
    {
        MoveItem(true);
    }
    public virtual void ClickDownAction()
    {
        MoveItem(false);
    }

    /// <summary>
    /// Command-dialog rows open the dialog window only while the character track window is not
    /// hidden; every other row asks the character track window to add a track after it.
    /// </summary>
    public virtual void ClickAddAction()
    {
        if (_isCommandDialog)
        {
            if (Workshop.WindowsController.Instance.TrackCharacterWindow.GetViewPhase() != WindowBase.ShowPhaseE.Hided)
                Workshop.WindowsController.Instance.DialogWindow.ShowInWindow();
        }
        else
        {
            Workshop.WindowsController.Instance.TrackCharacterWindow.AddTrackAction(this);
        }
    }
    /// <summary>
    /// CharacterTrack rows move through the character track window; all other types go to the track
    /// creator window along with their type.
    /// </summary>
    public void MoveItem(bool up)
    {
        if(scrollTrackType==ScrollTrackE.CharacterTrack)
            Workshop.WindowsController.Instance.TrackCharacterWindow.MoveTrackItemAction(this, up);
        else
            Workshop.WindowsController.Instance.TrackCreatorWindow.MoveTrackItemAction(scrollTrackType, this, up);
    }

    /// <summary>
    /// Releases all five button bindings and clears the node data before destroying the clip.
    /// </summary>
    public void Destruct()
    {
        _button.Destruct();
        _buttonRemove.Destruct();
        _buttonUp.Destruct();
        _buttonDown.Destruct();
        _buttonAdd.Destruct();
        _nodeList.Clear();
        NGUITools.Destroy(Clip);
    }
    #endregion

}
