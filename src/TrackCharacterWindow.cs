/*
 * Lets the user edit the ordered track list and the on-complete behaviour of one or more selected
 * NPC spawners, shown as rows in a scrollable grid. SetCharactersListAction stores the selection,
 * shows it as selected and rebuilds the rows from the spawners' track ids. The rows are only
 * rebuilt when every selected spawner has the same list and on-complete value. The add, remove,
 * move and dialog actions change the rows and then call UpdateTrackToNpc. That method writes the
 * row ids and _onCompleteTrack back to every selected spawner. Dialog and node rows also create,
 * reuse or delete entries in TrackController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.View;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

public class TrackCharacterWindow : WindowBase

{
	#region Constructs
	/// <summary>
	/// Loads the window prefab under the workshop UI root, finds its child widgets by name and
	/// wires the close button, the grid reposition callback and the popup change handler. If the
	/// row prefab fails to load, a message is logged and setup carries on.
	/// </summary>
	public WindowBase Init(WindowsController.WindowTidE windowtid)
	{
		var panel = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject,
			Resources.Load<GameObject>("Workshop/TrackCharacterWindow")).GetComponent<UIPanel>();

		Init(panel, windowtid);


		_closeWindowButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "CloseWindowButton").
			GetComponent<UIButton>(), CloseWindowAction);

		var vertical = GOManager.GetChildByName(DragContent.gameObject, "Vertical");
		_scrollPanel = GOManager.GetChildByName(vertical, "Scroll View").GetComponent<UIPanel>();
		_scrollGrid = GOManager.GetChildByName(_scrollPanel.gameObject, "Grid").GetComponent<UIGrid>();
		_textLabel = GOManager.GetChildByName(DragContent.gameObject, "Label").GetComponent<UILabel>();
		_popList = GOManager.GetChildByName(DragContent.gameObject, "PopupList").GetComponent<UIPopupList>();
		var onCompleteLabel = new NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "LabelOnComplete"), false);
		onCompleteLabel.SetText(Lang.Transl("ON COMPLETE") + ":", false);

		_scrollBar = GOManager.GetChildByName(DragContent.gameObject, "ContentScroller").GetComponent<UIScrollBar>();
		_scrollGrid.onReposition = OnReposition;

		if (!LoadTrackBaseGo("Workshop/TrackItems/TrackSelector"))
		{
			Debug.Log("________NULL=Workshop/TrackItems/TrackSelector");
		}

		EventDelegate.Add(_popList.onChange, OnChangePopList);

		SetPosition(new Vector3(0, -100, -355));

		return this;
	}

	private void OnReposition()
	{
		// Sorting by vertical position keeps the list order the same as the on-screen order, so
		// the id lists written to spawners follow what the user sees.
		_scrollTracksList.Sort(ScrollTrackBase.SortVertical);
		WindowsController.SwitchEnabledScrollBar(_scrollBar, _scrollTracksList.Count, 14);
	}

	public override void ShowInWindow(Action onShow = null)
	{
		// The add buttons on node items are shown only while this window is open.
		base.ShowInWindow(onShow);
		SwitchVisibleAddButton(true);
	}

	public override void HideOutWindow(Action onHide = null)
	{
		// The rows are flushed to the spawners before the selection is cleared and the base hide
		// runs, because UpdateTrackToNpc does nothing once the phase is Hided.
		UpdateTrackToNpc();
		_charactersList.Clear();
		SwitchVisibleAddButton(false);

		base.HideOutWindow(onHide);
	}

	private void SwitchVisibleAddButton(bool state)
	{
		var itemsList = WorkshopController.GetItemsList().Where(e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NodeItem).ToList();
		itemsList.ForEach(e =>
		{
			e.GetData().TargetMonoRef.WsTargetLayer.AddButtonVisible(state);
		});
	}
	
	private void OnChangePopList()
	{
		// With no selection there is no spawner to read a fallback value from.
		if (_charactersList == null || _charactersList.Count <= 0)
		{
			return;
		}
		
		// The first spawner's value is the fallback, so any popup text other than the three names
		// below leaves that value in place.
		_onCompleteTrack = _charactersList.First().GetData().NpcSpawnerRef.OnCompleteTracks;
		switch (_popList.value)
		{
		case "Nothing":
            _onCompleteTrack = WorkshopEditItemData.OnCompleteTracksE.Nothing;
			break;

		case "Repeat":
            _onCompleteTrack = WorkshopEditItemData.OnCompleteTracksE.Repeat;
			break;

		case "Default":
            _onCompleteTrack = WorkshopEditItemData.OnCompleteTracksE.Default;
			break;
		}
	}

	public void SetCharactersListAction(List<WorkshopEditItem> list)
	{
		// Saves edits to the previously selected spawners before the selection is replaced, then
		// rebuilds the rows and label for the new one.
		UpdateTrackToNpc();

		_charactersList.Clear();
		_charactersList.AddRange(list);
		SelectCharactersSpawner();
		RemoveAllTracks();
		LoadTracks();
		UpdateLabel();
	}

	private void SelectCharactersSpawner()
	{
		WorkshopController.DeselectAll(false);
		_charactersList.ForEach(e => e.SetSelected(true));
	}

	private void UpdateLabel()
	{
		if (_charactersList.Count == 1)
		{
			SetLabel(_charactersList[0].GetData().NpcSpawnerRef.name);
		}
		else
		{
			SetLabel("Selected " + _charactersList.Count + " spawners");
		}
	}

	public void UpdateAllTrackName(int id, string newName)
	{
		// Several rows can share one id, for example the same dialog added twice, so every
		// matching row is renamed.
		var items = _scrollTracksList.Where(e => e.Id == id).ToList();
		items.ForEach(e =>
		{
			e.SetName(newName);
			e.SetLabel(newName);
			e.Clip.name = newName;
		});
	}

	private void LoadTracks()
	{
		if (_charactersList.Count <= 0)
		{
			return;
		}

		// Rows are built only when all spawners agree. For example, two spawners with ids [3,7]
		// and Repeat load rows 3 and 7 with the popup set to Repeat. If one of them has [3]
		// instead, no rows load and the popup shows Nothing.
		if (CheckEqualNpcTrack() && CheckEqualOnComplete())
		{
			var idList = _charactersList[0].GetData().NpcSpawnerRef.GetTrackIdList();
			_popList.value = _charactersList[0].GetData().NpcSpawnerRef.OnCompleteTracks.ToString();
			_onCompleteTrack = _charactersList.First().GetData().NpcSpawnerRef.OnCompleteTracks;

			for (var i = 0; i < idList.Count; i++)
			{
				var track = TrackController.GetTrack(idList[i]);
				var status = ScrollTrackBase.StatusE.Normal;
				// Any type other than a plain Track, such as Dialog or Node, is shown with the
				// command status.
				if (track.TypeTrack != WorkshopTrackData.TypeTrackE.Track)
				{
					status = ScrollTrackBase.StatusE.IsCommand;
				}

				var newTrack = CreateNewTrack(TrackController.GetTrackName(idList[i]), status);
				newTrack.Id = track.Id;
				// Clip objects are named by id, and the dialog and node paths below do the same.
				newTrack.Clip.name = track.Id.ToString();
				if (track.TypeTrack == WorkshopTrackData.TypeTrackE.Dialog)
				{
					newTrack.SetIsDialog(true);
				}

				if (track.TypeTrack == WorkshopTrackData.TypeTrackE.Node)
				{
					newTrack.SetIsNode(true);
				}

				newTrack.SetType(ScrollTrackBase.ScrollTrackE.CharacterTrack);
			}
		}
		else
		{
			_popList.value = WorkshopEditItemData.OnCompleteTracksE.Nothing.ToString();
		}
	}

	private bool CheckEqualOnComplete()
	{
		var equal = true;

		foreach (var target in _charactersList)
		{
			// The break after the first pass means each spawner is compared only with the first
			// spawner in the list.
			foreach (var other in _charactersList)
			{
				if (target.GetData().NpcSpawnerRef.OnCompleteTracks != other.GetData().NpcSpawnerRef.OnCompleteTracks)
				{
					equal = false;
				}

				break;
			}
		}

		return equal;
	}

	private bool CheckEqualNpcTrack()
	{
		var equal = true;

		foreach (var target in _charactersList)
		{
			foreach (var other in _charactersList)
			{
				// The break leaves only the inner loop, but one mismatch is enough to make the
				// result false.
				if (!EqualTracksIdList(target.GetData().NpcSpawnerRef.GetTrackIdList(), other.GetData().NpcSpawnerRef.GetTrackIdList()))
				{
					equal = false;
					break;
				}
			}
		}

		return equal;
	}

	private bool EqualTracksIdList(List<int> track1, List<int> track2)
	{
		// The comparison depends on order: [1,2] and [2,1] are not equal.
		if (track1.Count != track2.Count)
		{
			return false;
		}

		var equal = true;
		for (var i = 0; i < track1.Count; i++)
		{
			if (track1[i] != track2[i])
			{
				equal = false;
				break;
			}
		}

		return equal;
	}

	public void SetLabel(string text)
	{
		_textLabel.text = text;
	}

	private bool LoadTrackBaseGo(string path)
	{
		_trackBaseGo = (GameObject)Resources.Load(path);
		return _trackBaseGo != null;
	}

	public void AddTrackAction(ScrollTrackBase track)
	{
		if (GetViewPhase() == ShowPhaseE.Hided)
		{
			return;
		}

		// Reuses the given track's id, so no new entry is registered in TrackController.
		var newTrack = CreateNewTrack(track.GetName(), track.GetStatus());
		newTrack.Id = track.Id;
		UpdateTrackToNpc();
	}

	public void AddDialogTrackAction(string text, WorkshopTrackData.TypeSoundE typeSound)
	{
		if (GetViewPhase() == ShowPhaseE.Hided)
		{
			return;
		}

		// A new dialog entry is registered in TrackController, and its returned id becomes the row
		// id and the clip name.
		var track = CreateNewTrack(TrackController.CutDialogToName(text), ScrollTrackBase.StatusE.IsCommand);

		var trackData = TrackController.ConvertToWorkshopTrackData(track);
		trackData.SetDialog(text);
		trackData.TypeTrack = WorkshopTrackData.TypeTrackE.Dialog;
		trackData.TypeSound = typeSound;
		track.Id = TrackController.AddNewTrack(trackData);
		track.Clip.name = track.Id.ToString();
		track.SetIsDialog(true);
		track.SetType(ScrollTrackBase.ScrollTrackE.CharacterTrack);
		UpdateTrackToNpc();
	}

	/// <summary>
	/// Turns an existing row into a dialog by registering new track data and giving the row the id
	/// that comes back.
	/// </summary>
	public void AddDialogWithUpdate(ScrollTrackBase track, string text, WorkshopTrackData.TypeSoundE typeSound)
	{
		var trackName = TrackController.CutDialogToName(text);
		var trackData = TrackController.ConvertToWorkshopTrackData(track);
		trackData.Name = TrackController.CutDialogToName(text);
		trackData.SetDialog(text);
		trackData.TypeTrack = WorkshopTrackData.TypeTrackE.Dialog;
		trackData.TypeSound = typeSound;
		track.SetName(trackName);
		track.SetLabel(trackName);
		track.Id = TrackController.AddNewTrack(trackData);
		track.Clip.name = track.Id.ToString();
		track.SetIsDialog(true);
		UpdateTrackToNpc();
	}

	public void UpdateDialog(ScrollTrackBase track, string text, WorkshopTrackData.TypeSoundE typeSound)
	{
		// Edits the existing entry in place through its id. The id list does not change, so the
		// spawners are not updated.
		var trackName = TrackController.CutDialogToName(text);
		track.SetName(trackName);
		track.SetLabel(trackName);
		TrackController.SetDialogFromId(track.Id, trackName, text);
		TrackController.SetSoundType(track.Id, typeSound);
	}

	public void AddNodeAction(string name)
	{
		if (GetViewPhase() == ShowPhaseE.Hided)
		{
			return;
		}
		var newTrack = CreateNewTrack(name, ScrollTrackBase.StatusE.IsCommand);
		var trackData = TrackController.ConvertToWorkshopTrackData(newTrack);
		trackData.TypeTrack = WorkshopTrackData.TypeTrackE.Node;
		// Node names are shared: an existing node with the same name is reused by id, and only an
		// unknown name is registered.
		if (!TrackController.CheckExistNode(trackData.Name))
		{
			newTrack.Id = TrackController.AddNewTrack(trackData);
		}
		else
		{
			newTrack.Id = TrackController.GetNodeId(trackData.Name);
		}
		newTrack.Clip.name = newTrack.Id.ToString();
		newTrack.SetIsNode(true);
		newTrack.SetType(ScrollTrackBase.ScrollTrackE.CharacterTrack);
		UpdateTrackToNpc();
	}

	private ScrollTrackBase CreateNewTrack(string name, ScrollTrackBase.StatusE trackStatus)
	{
		// Every row in this window is created with the CharacterTrack type and the shared row
		// prefab.
		return TrackCreatorWindow.CreateNewTrack(name, _scrollTracksList, _scrollGrid, _trackBaseGo, ScrollTrackBase.ScrollTrackE.CharacterTrack, null, trackStatus, false, false);
	}

	private List<int> ConvertTrackToIdList(List<ScrollTrackBase> trackList)
	{
		// Keeps the order of trackList, which is the order the spawners store.
		var idList = new List<int>();

		foreach (var track in trackList)
		{
			idList.Add(track.Id);
		}

		return idList;
	}

	private void UpdateTrackToNpc()
	{
		var idList = ConvertTrackToIdList(_scrollTracksList);

		if (GetViewPhase() == ShowPhaseE.Hided)
		{
			return;
		}

		// When several differing spawners are selected, LoadTracks shows no rows. Writing that
		// empty list would wipe all their tracks, so nothing is written unless the spawners
		// already match.
		if (_charactersList.Count > 1 && idList.Count <= 0)
		{
			if (!CheckEqualNpcTrack() || !CheckEqualOnComplete())
			{
				return;
			}
		}

		foreach (var target in _charactersList)
		{
			if (target.GetData().NpcSpawnerRef != null)
			{
				target.GetData().NpcSpawnerRef.SetTrackIdList(idList);
				target.GetData().NpcSpawnerRef.SetOncompleteTrack(_onCompleteTrack);
			}
		}
		
		// Runs after the write-back, so TrackController's cleanup sees the spawners' new id lists.
		TrackController.RemoveTrackWithNullRef();
	}

	public void RemoveTrackItemAction(ScrollTrackBase track)
	{
		DeleteTrackItem(track);

		// Only dialog and node rows own their TrackController entry. The entry is removed only
		// when CheckExistIDToNpcSpawners returns false for this id and the number of selected
		// spawners.
		if (track.GetIsDialog() || track.GetIsNode())
		{
			if (!TrackController.CheckExistIDToNpcSpawners(track.Id, _charactersList.Count))
			{
				TrackController.RemoveTrackWithId(track.Id);
			}
		}

		_scrollGrid.Reposition();
		UpdateTrackToNpc();
	}

	public void BeforeToDestroyNpcSpawner(WorkshopEditItem item)
	{
		if (item.GetData().ItemType != ScrollItemBase.ItemTypeE.NpcSpawnerItem)
		{
			return;
		}

		var exist = false;
		foreach (var target in _charactersList)
		{
			if (target.Clip.GetInstanceID() == item.Clip.GetInstanceID())
			{
				exist = true;
				break;
			}
		}

		// Dialog entries that the destroyed spawner's tracks point to are removed from
		// TrackController when CheckExistIDToNpcSpawners returns false for the id with a count of
		// 1.
		foreach (var trackId in item.GetData().NpcSpawnerRef.TrackIdList)
		{
			if (!TrackController.CheckExistIDToNpcSpawners(trackId, 1) && TrackController.IsDialog(trackId))
			{
				TrackController.RemoveTrackWithId(trackId);
			}
		}

		// If the destroyed spawner is part of the selection, the window closes so no later
		// write-back reaches it.
		if (exist)
		{
			HideOutWindow(null);
			_charactersList.Clear();
		}
	}

	private void DeleteTrackItem(ScrollTrackBase track)
	{
		_scrollTracksList.Remove(track);
		track.Destruct();
	}

	public void RemoveTracksItemWithID(int id)
	{
		if (id < 0)
		{
			return;
		}

		// The loop runs backwards because DeleteTrackItem removes the row from the list and would
		// shift the indexes still to be visited.
		for (int i = _scrollTracksList.Count - 1; i >= 0; i--)
		{
			if (_scrollTracksList[i].Id == id)
			{
				DeleteTrackItem(_scrollTracksList[i]);
			}
		}

		_scrollGrid.Reposition();
	}

	private void RemoveAllTracks()
	{
		_scrollTracksList.ForEach(e => e.Destruct());
		_scrollTracksList.Clear();
	}

	public void MoveTrackItemAction(ScrollTrackBase track, bool up)
	{
		TrackCreatorWindow.MoveTrackItem(track.Clip, _scrollTracksList, up);
		UpdateTrackToNpc();
	}

	private void CloseWindowAction()
	{
		HideOutWindow(null);
	}

	/// <summary>
	/// Drops the widget references, then destroys the close button and every row before the base
	/// teardown.
	/// </summary>
	public override void Destruct()
	{
		_scrollGrid = null;
		_scrollPanel = null;
		_popList = null;
		_scrollBar = null;
		_scrollView = null;
		_textLabel = null;
		_trackBaseGo = null;

		_closeWindowButton.Destruct();

		_scrollTracksList.ForEach(e => e.Destruct());
		_scrollTracksList.Clear();
		_charactersList.Clear();

		base.Destruct();
	}

	#endregion


	#region Private members

	private ButtonBase _closeWindowButton;
	private UIScrollView _scrollView;
	private UIGrid _scrollGrid;
	private UILabel _textLabel;
	private UIPanel _scrollPanel;
	private UIPopupList _popList;
	private UIScrollBar _scrollBar;
	private GameObject _trackBaseGo;

	/// <summary>
	/// The on-complete value written to every selected spawner. It is set when tracks are loaded
	/// and when the popup changes.
	/// </summary>
	private WorkshopEditItemData.OnCompleteTracksE _onCompleteTrack;

	/// <summary>
	/// The rows shown in the grid, in display order, and the source of the id list written to
	/// spawners.
	/// </summary>
	public List<ScrollTrackBase> _scrollTracksList = new List<ScrollTrackBase>();
	/// <summary>
	/// The selected spawner items that receive the row ids and the on-complete value.
	/// </summary>
	public List<WorkshopEditItem> _charactersList = new List<WorkshopEditItem>();

	#endregion
}
