/*
 * TrackSelectorWindow builds the AI path selector panel from a prefab, then fills a scroll grid
 * with track rows made by TrackCreatorWindow.CreateNewTrack from a template loaded in Init. Init
 * must run before any track is created, because it sets the grid and the template. The grid's
 * reposition callback sorts the rows top to bottom and switches the scroll bar. Command tracks for
 * pauses and flips are registered with TrackController, while the dialog command is only flagged
 * on its row. Closing also hides the track character window.
 */
using System.Collections.Generic;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

/// <summary>
/// Выбор треков на карте
/// </summary>

public class TrackSelectorWindow : WindowBase {
    private ButtonBase _closeWindowButton;
    private UIScrollView _scrollView;
    private UIGrid _scrollGrid;
    private UILabel _textLabel;
    private UIPanel _scrollPanel;
    private UIScrollBar _scrollBar;
    private GameObject _trackBaseGo;
    /// <summary>
    /// This list is passed to every CreateNewTrack call and is destructed here.
    /// </summary>
    private List<ScrollTrackBase> _scrollTracksList = new List<ScrollTrackBase>();

    public TrackSelectorWindow() {
    }
    /// <summary>
    /// base.Init runs first, because the child lookups below go through DragContent.
    /// </summary>
    public WindowBase Init(WindowsController.WindowTidE windowtid) {
        // create ui window
        var go = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/TrackSelectorWindow"));

        var myPanel = go.GetComponent<UIPanel>();
        base.Init(myPanel, windowtid);
        _closeWindowButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "CloseWindowButton").GetComponent<UIButton>(), CloseWindowAction);
        var verticalGo = GOManager.GetChildByName(DragContent.gameObject, "Vertical");
        _scrollPanel = GOManager.GetChildByName(verticalGo, "Scroll View").GetComponent<UIPanel>();
        _scrollGrid = GOManager.GetChildByName(_scrollPanel.gameObject, "Grid").GetComponent<UIGrid>();
        _scrollBar = GOManager.GetChildByName(DragContent.gameObject, "ContentScroller").GetComponent<UIScrollBar>();
        var label = GOManager.GetChildByName(DragContent.gameObject, "Label").GetComponent<UILabel>();
        label.text = Lang.Transl("AI Path Selector");
        // Hooking onReposition makes every grid layout re-sort the list and update the scroll bar.
        _scrollGrid.onReposition = OnReposition;

        // body
        if (!LoadTrackBaseGo("Workshop/TrackItems/TrackSelector")) { Debug.Log("________NULL=" + "Workshop/TrackItems/TrackSelector"); }
        SetPosition(new Vector3(535, -100, -355));
        return this;
    }

    /// <summary>
    /// Passes the row count and 14 to SwitchEnabledScrollBar.
    /// </summary>
    public void OnReposition() {
        _scrollTracksList.Sort(SortVerticalTrack);
        WindowsController.SwitchEnabledScrollBar(_scrollBar, _scrollTracksList.Count, 14);
    }

    public void GridReposition() {
        _scrollGrid.Reposition();
    }

    public void CreateCommandTracks() {
        // Adds the six fixed command rows in this order.
        AddCommandTrack("PAUSE 1", WorkshopTrackData.TypeTrackE.Pause1);
        AddCommandTrack("PAUSE 5", WorkshopTrackData.TypeTrackE.Pause5);
        AddCommandTrack("PAUSE 10", WorkshopTrackData.TypeTrackE.Pause10);
        AddCommandTrack("FLIP LEFT", WorkshopTrackData.TypeTrackE.FlipLeft);
        AddCommandTrack("FLIP RIGHT", WorkshopTrackData.TypeTrackE.FlipRight);
        AddCommandTrack("DIALOG", WorkshopTrackData.TypeTrackE.DialogCommand);
    }

    /// <summary>
    /// The row is created with no node list and the IsCommand status, and a null result ends the
    /// call. The dialog command is flagged on the row but not added to TrackController, so its Id
    /// is left unset by this method. Every other command gets the Id that AddNewTrack returns.
    /// </summary>
    public void AddCommandTrack(string name, WorkshopTrackData.TypeTrackE commandType) {
        var track = TrackCreatorWindow.CreateNewTrack(name, _scrollTracksList, _scrollGrid, _trackBaseGo, ScrollTrackBase.ScrollTrackE.Track,null, ScrollTrackBase.StatusE.IsCommand, false, true);
        if (track == null) return;
        if (commandType == WorkshopTrackData.TypeTrackE.DialogCommand) {
            track.SetIsCommandDialog(true);
        }
        var trackData = TrackController.ConvertToWorkshopTrackData(track);
        trackData.TypeTrack = commandType;
        if (commandType != WorkshopTrackData.TypeTrackE.DialogCommand) {
            track.Id = TrackController.AddNewTrack(trackData);
        }
    }

    public List<ScrollTrackBase> GetScrollTrackList() {
        return _scrollTracksList;
    }

    public void DeselectAllTracks() {
        TrackCreatorWindow.DeselectAllTracks(_scrollTracksList);
    }

    /// <summary>
    /// Sorts by descending local y, so the higher row comes first. Example: with a.y=0 and b.y=-40,
    /// -40.CompareTo(0) gives -1, so a sorts before b.
    /// </summary>
    private int SortVerticalTrack(ScrollTrackBase a, ScrollTrackBase b) {
        var bPos = b.Clip.transform.localPosition;
        return bPos.y.CompareTo(a.Clip.transform.localPosition.y);
    }

    private bool LoadTrackBaseGo(string path) {
        _trackBaseGo = Resources.Load(path) as GameObject;
        if (_trackBaseGo != null) return true;
        return false;
    }

    /// <summary>
    /// Unlike AddCommandTrack, this passes the caller's node list and status, and true as the first
    /// flag.
    /// </summary>
    public ScrollTrackBase CreateTrack(string name, List<string> nodesList, ScrollTrackBase.StatusE status) {
        return TrackCreatorWindow.CreateNewTrack(name, _scrollTracksList, _scrollGrid, _trackBaseGo, ScrollTrackBase.ScrollTrackE.Track, nodesList, status, true, true);
    }

    /// <summary>
    /// Empties the rows but keeps the window, the grid and the template.
    /// </summary>
    public void DestructAllTracks() {
        _scrollTracksList.ForEach(e => {
            e.Destruct();
        });
        _scrollTracksList.Clear();
    }

    private void CloseWindowAction() {
        HideOutWindow();
        WindowsController.Instance.TrackCharacterWindow.HideOutWindow();
    }

    /// <summary>
    /// The rows are destructed before the references are cleared, and base.Destruct runs last.
    /// </summary>
    public override void Destruct() {
        _closeWindowButton.Destruct();
        _trackBaseGo = null;
        _scrollTracksList.ForEach(e => {
            e.Destruct();
        });
        _scrollTracksList.Clear();
        _scrollGrid = null;
        _scrollPanel = null;
        _textLabel = null;
        _scrollBar = null;
        base.Destruct();
    }
}
