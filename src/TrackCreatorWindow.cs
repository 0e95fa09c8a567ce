/*
 * Runs a workshop window for building AI paths, with a list of saved tracks and an editable,
 * ordered list of nodes for the track being edited. Init loads the prefab, wires the buttons and
 * grids, and must run before any other member, because every handler uses the fields it sets. The
 * node list follows the workshop's selected node items through UpdateSelectedNodes. SaveAction
 * turns the on-screen node order into a new or updated track stored through TrackController. Each
 * ordinary track here has a twin in TrackSelectorWindow with the same Id, so deletes, moves and
 * renames find and change both, and _currentTrack decides whether Save creates or updates.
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

public class TrackCreatorWindow : WindowBase
{
	/// <summary>
	/// Translated button captions set in Init. The save button shows SAVE_STR while no track is
	/// current and UPDATE_STR while one is selected for editing.
	/// </summary>
	private string SAVE_STR = string.Empty;

	private string UPDATE_STR = string.Empty;

	private ButtonBase _closeWindowButton;

	private ButtonBase _helpButton;

	private ButtonBase _saveButton;

	private UIScrollView _scrollView;

	private UIGrid _scrollGridNodes;

	private UIGrid _scrollGridTracks;

	private UILabel _textLabel;

	private UIPanel _scrollPanelNodes;

	private UIPanel _scrollPanelTracks;

	private UIInput _inputField;

	private UIScrollBar _nodesScrollBar;

	private UIScrollBar _tracksScrollBar;

	private GameObject _trackBaseGo;

	private GameObject _trackNodesBaseGo;

	/// <summary>
	/// The code treats index 0 as the topmost entry: a track created with up=true goes one unit
	/// above item 0, and moving up targets the previous index. The reposition handlers re-sort the
	/// list so this order keeps matching screen positions.
	/// </summary>
	private List<ScrollTrackBase> _scrollTracksList = new List<ScrollTrackBase>();

	/// <summary>
	/// Node entries of the path being edited. Their list order is the node order saved into a
	/// track.
	/// </summary>
	private List<ScrollTrackBase> _scrollNodesList = new List<ScrollTrackBase>();

	/// <summary>
	/// Null means Save creates a new track; otherwise Save rewrites this track under the same Id.
	/// </summary>
	private ScrollTrackBase _currentTrack;

	public TrackCreatorWindow()
	{
	}

	public WindowBase Init(WindowsController.WindowTidE windowtid)
	{
		// Instantiates the window prefab under the workshop UI root and uses its UIPanel as the
		// window root.
		UIPanel panel = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/TrackCreatorWindow")).GetComponent<UIPanel>();
		base.Init(panel, windowtid);
		// The child lookups below search DragContent, a base member, so they come after base.Init.
		_closeWindowButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "CloseWindowButton").GetComponent<UIButton>(), CloseWindowAction);
		_helpButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "HelpButton").GetComponent<UIButton>(), HelpAction);
		_saveButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "SaveButton").GetComponent<UIButton>(), SaveAction);
		GameObject nodes = GOManager.GetChildByName(DragContent.gameObject, "Nodes");
		_scrollPanelNodes = GOManager.GetChildByName(nodes, "Scroll View").GetComponent<UIPanel>();
		_scrollGridNodes = GOManager.GetChildByName(_scrollPanelNodes.gameObject, "Grid").GetComponent<UIGrid>();
		GameObject tracks = GOManager.GetChildByName(DragContent.gameObject, "Tracks");
		_scrollPanelTracks = GOManager.GetChildByName(tracks, "Scroll View").GetComponent<UIPanel>();
		_scrollGridTracks = GOManager.GetChildByName(_scrollPanelTracks.gameObject, "Grid").GetComponent<UIGrid>();
		_inputField = GOManager.GetChildByName(DragContent.gameObject, "Input").GetComponent<UIInput>();
		_nodesScrollBar = GOManager.GetChildByName(DragContent.gameObject, "NodesScroller").GetComponent<UIScrollBar>();
		_tracksScrollBar = GOManager.GetChildByName(DragContent.gameObject, "TracksScroller").GetComponent<UIScrollBar>();
		NGUITextLabel titleLabel = new NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "TitleLable"));
		titleLabel.SetText(Lang.Transl("AI Path Creator"));
		NGUITextLabel nameLabel = new NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "NameLable"));
		nameLabel.SetText(Lang.Transl("Name").ToUpper() + ":");
		// Both scrollbars start disabled. After each grid reposition, the reposition handlers pass
		// the item count to WindowsController.SwitchEnabledScrollBar.
		_nodesScrollBar.enabled = false;
		_tracksScrollBar.enabled = false;
		_scrollGridNodes.onReposition = OnRepositionNodes;
		_scrollGridTracks.onReposition = OnRepositionTracks;
		// A missing prefab is only logged; Init still finishes and returns the window.
		if (!LoadTrackBaseGo("Workshop/TrackItems/TrackCreatorTrack"))
		{
			Debug.Log("__________Workshop/TrackItems/TrackCreatorTrack==null");
		}
		if (!LoadTrackNodesBaseGo("Workshop/TrackItems/TrackCreatorNode"))
		{
			Debug.Log("___________Workshop/TrackItems/TrackCreatorNode==null");
		}
		SAVE_STR = Lang.Transl("Save").ToUpper();
		UPDATE_STR = Lang.Transl("Update").ToUpper();
		_saveButton.SetLabel(SAVE_STR);
		SetPosition(new Vector3(-470f, -100f, -355f));
		_inputField.onValidate = Validate;
		return this;
	}

	/// <summary>
	/// Allows only ASCII digits, letters, underscore, space and hyphen. Returning '\0' makes
	/// UIInput drop the typed character, so "Path-1 b" is accepted while '.' or 'é' is rejected.
	/// </summary>
	private char Validate(string text, int pos, char ch)
	{
		if (ch >= '0' && ch <= '9')
		{
			return ch;
		}
		if (ch >= 'A' && ch <= 'Z')
		{
			return ch;
		}
		if (ch >= 'a' && ch <= 'z')
		{
			return ch;
		}
		if (ch == '_' || ch == ' ' || ch == '-')
		{
			return ch;
		}
		return '\0';
	}

	public void OnRepositionNodes()
	{
		// Grid repositioning moves items on screen, so the list is re-sorted here to keep index
		// order matching vertical order, which MoveTrackItem and the up/down placement depend on.
		_scrollNodesList.Sort(ScrollTrackBase.SortVertical);
		WindowsController.SwitchEnabledScrollBar(_nodesScrollBar, _scrollNodesList.Count, 9);
	}

	public void OnRepositionTracks()
	{
		_scrollTracksList.Sort(ScrollTrackBase.SortVertical);
		WindowsController.SwitchEnabledScrollBar(_tracksScrollBar, _scrollTracksList.Count, 5);
	}

	/// <summary>
	/// Returns the live list rather than a copy; callers such as UpdateTrack search it directly.
	/// </summary>
	public List<ScrollTrackBase> GetScrollTrackList()
	{
		return _scrollTracksList;
	}

	/// <summary>
	/// Stores the loaded prefab even when it is null and reports whether it was found.
	/// </summary>
	private bool LoadTrackBaseGo(string path)
	{
		_trackBaseGo = (GameObject)Resources.Load(path);
		if (_trackBaseGo != null)
		{
			return true;
		}
		return false;
	}

	private bool LoadTrackNodesBaseGo(string path)
	{
		_trackNodesBaseGo = (GameObject)Resources.Load(path);
		if (_trackNodesBaseGo != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rebuilds both track views from stored data. Node-type and Dialog tracks appear in neither
	/// window. Command tracks appear only in the selector. Command tracks are added to the selector
	/// after the loop.
	/// </summary>
	public void LoadTracks()
	{
		// Clears every entry in both windows first, so a reload rebuilds from stored data instead
		// of adding duplicates.
		DestructAllTracks();
		List<WorkshopTrackData> trackList = TrackController.GetTrackList();
		foreach (WorkshopTrackData item in trackList)
		{
			string name = item.Name;
			List<string> nodesNameList = item.GetNodesNameList();
			ScrollTrackBase.StatusE status = ScrollTrackBase.StatusE.Normal;
			// Every stored type other than Track is marked IsCommand, which keeps it out of this
			// window's list.
			if (item.TypeTrack != WorkshopTrackData.TypeTrackE.Track)
			{
				status = ScrollTrackBase.StatusE.IsCommand;
			}
			if (status != ScrollTrackBase.StatusE.IsCommand)
			{
				ScrollTrackBase track = CreateNewTrack(name, _scrollTracksList, _scrollGridTracks, _trackBaseGo, ScrollTrackBase.ScrollTrackE.Track, nodesNameList, status, true);
				track.Id = item.Id;
				// The clip is renamed from the track name to the stored Id.
				track.Clip.name = item.Id.ToString();
			}
			if (item.TypeTrack != WorkshopTrackData.TypeTrackE.Dialog && item.TypeTrack != WorkshopTrackData.TypeTrackE.Node)
			{
				ScrollTrackBase selectorTrack = WindowsController.Instance.TrackSelectorWindow.CreateTrack(name, nodesNameList, status);
				selectorTrack.Id = item.Id;
				selectorTrack.Clip.name = item.Id.ToString();
				if (item.TypeTrack == WorkshopTrackData.TypeTrackE.DialogCommand)
				{
					selectorTrack.SetIsCommandDialog(true);
				}
			}
		}
		WindowsController.Instance.TrackSelectorWindow.CreateCommandTracks();
	}

	/// <summary>
	/// Destroys all items in both local lists and also empties the selector window, so the two stay
	/// in step.
	/// </summary>
	private void DestructAllTracks()
	{
		_scrollTracksList.ForEach(delegate(ScrollTrackBase e)
		{
			e.Destruct();
		});
		_scrollNodesList.ForEach(delegate(ScrollTrackBase e)
		{
			e.Destruct();
		});
		_scrollTracksList.Clear();
		_scrollNodesList.Clear();
		WindowsController.Instance.TrackSelectorWindow.DestructAllTracks();
	}

	public void SetCurrentTrack(ScrollTrackBase track)
	{
		_currentTrack = track;
	}

	public ScrollTrackBase GetCurrentTrack()
	{
		return _currentTrack;
	}

	private List<string> GetNameSelectedNode()
	{
		List<string> list = new List<string>();
		// Collects names of workshop node items that are currently selected. Each name is the name
		// of the item's target object, which is also the name shown in the node list.
		List<WorkshopEditItem> selectedNodes = WorkshopController.GetItemsList().Where((WorkshopEditItem e) => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NodeItem && e.GetData().IsSelected).ToList();
		foreach (WorkshopEditItem item in selectedNodes)
		{
			if (item != null)
			{
				list.Add(item.GetData().TargetMonoRef.name);
			}
		}
		return list;
	}

	/// <summary>
	/// Only the first node item with this name is deselected; nothing happens when none matches.
	/// </summary>
	private void DeselectWorkshopNode(string name)
	{
		WorkshopEditItem workshopEditItem = WorkshopController.GetItemsList().Find((WorkshopEditItem e) => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NodeItem && e.GetData().TargetMonoRef.name == name);
		if (workshopEditItem != null)
		{
			workshopEditItem.SetSelected(false);
		}
	}

	/// <summary>
	/// An empty list returns without repositioning. Names already listed are skipped by AddNewNode,
	/// so passing the full selection only appends the new nodes.
	/// </summary>
	private void CreateNodes(List<string> listNodeName)
	{
		if (listNodeName.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < listNodeName.Count; i++)
		{
			AddNewNode(listNodeName[i]);
		}
		_scrollGridNodes.Reposition();
	}

	/// <summary>
	/// Returns null when checkExist is set and the list already holds this name. Otherwise the clip
	/// is placed one unit above the first item (up) or below the last, so after the grid
	/// repositions and the list is re-sorted it ends up at the top or bottom. Example: with items
	/// at y 0, -40, -80, up gives y 1 and down gives y -81.
	/// </summary>
	public static ScrollTrackBase CreateNewTrack(string trackName, List<ScrollTrackBase> scrollTracksList, UIGrid scrollGridTracks, GameObject trackBaseGo, ScrollTrackBase.ScrollTrackE type, List<string> nodesList, ScrollTrackBase.StatusE status = ScrollTrackBase.StatusE.Normal, bool up = false, bool checkExist = true)
	{
		if (scrollTracksList.Exists((ScrollTrackBase e) => e.GetName() == trackName) && checkExist)
		{
			return null;
		}
		float y = 0f;
		if (up)
		{
			ScrollTrackBase first = null;
			if (scrollTracksList.Count > 0)
			{
				first = scrollTracksList[0];
			}
			y = ((first != null) ? (first.Clip.transform.localPosition.y + 1f) : 0f);
		}
		else
		{
			ScrollTrackBase last = null;
			if (scrollTracksList.Count > 0)
			{
				last = scrollTracksList[scrollTracksList.Count - 1];
			}
			y = ((last != null) ? (last.Clip.transform.localPosition.y - 1f) : 0f);
		}
		GameObject clip = NGUITools.AddChild(scrollGridTracks.gameObject, trackBaseGo);
		clip.name = trackName;
		clip.transform.localPosition = new Vector3(clip.transform.localPosition.x, y, clip.transform.localPosition.z);
		ScrollTrackBase track = new ScrollTrackBase(clip);
		track.SetName(trackName);
		track.SetLabel(trackName);
		track.SetStatus(status);
		track.SetType(type);
		// A null node list leaves the track's node list as ScrollTrackBase creates it.
		if (nodesList != null)
		{
			track.SetNodeList(nodesList);
		}
		scrollTracksList.Add(track);
		scrollGridTracks.Reposition();
		return track;
	}

	/// <summary>
	/// Removes one node from everywhere: the editor list, the node data of creator and selector
	/// tracks, and every stored track. It then clears references to the node's own id from the
	/// character window and NPC spawner, and finally drops the Node-type record with that name. The
	/// id is looked up before that final RemoveAll removes the record.
	/// </summary>
	private void DeleteAllNodeWithName(string name)
	{
		DeleteNodeItemWithName(name);
		foreach (ScrollTrackBase scrollTracks in _scrollTracksList)
		{
			List<WorkshopNodeData> nodeDataList = scrollTracks.GetNodeDataList();
			nodeDataList.RemoveAll((WorkshopNodeData e) => e.Name == name);
		}
		foreach (ScrollTrackBase scrollTrack in WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList())
		{
			List<WorkshopNodeData> nodeDataList = scrollTrack.GetNodeDataList();
			nodeDataList.RemoveAll((WorkshopNodeData e) => e.Name == name);
		}
		foreach (WorkshopTrackData track in TrackController.GetTrackList())
		{
			List<WorkshopNodeData> nodesList = track.NodesList;
			nodesList.RemoveAll((WorkshopNodeData e) => e.Name == name);
		}
		int nodeId = TrackController.GetNodeId(name);
		WindowsController.Instance.TrackCharacterWindow.RemoveTracksItemWithID(nodeId);
		TrackController.RemoveTrackWithIdFromNpcSpawner(nodeId);
		TrackController.GetTrackList().RemoveAll((WorkshopTrackData e) => e.Name == name && e.TypeTrack == WorkshopTrackData.TypeTrackE.Node);
	}

	public void DeleteWorkshopNode(List<WorkshopEditItem> nodeList)
	{
		foreach (WorkshopEditItem node in nodeList)
		{
			DeleteAllNodeWithName(node.GetData().TargetMonoRef.name);
		}
	}

	/// <summary>
	/// If the deleted track is being edited, the editor is cleared first. Both Find calls are
	/// expected to succeed, because Destruct is called on their results directly. The store entry
	/// is removed last, after the spawner, character window and both list items.
	/// </summary>
	public void DeleteTrack(ScrollTrackBase track)
	{
		if (GetCurrentTrack() != null && track.GetName() == GetCurrentTrack().GetName())
		{
			SetCurrentTrack(null);
			RemoveAllNodes();
			DefaultButtonInputLabel();
		}
		int id = track.Id;
		TrackController.RemoveTrackWithIdFromNpcSpawner(id);
		WindowsController.Instance.TrackCharacterWindow.RemoveTracksItemWithID(id);
		List<ScrollTrackBase> scrollTrackList = WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList();
		ScrollTrackBase creatorTrack = _scrollTracksList.Find((ScrollTrackBase e) => e.Id == track.Id);
		ScrollTrackBase selectorTrack = scrollTrackList.Find((ScrollTrackBase e) => e.Id == track.Id);
		creatorTrack.Destruct();
		selectorTrack.Destruct();
		_scrollTracksList.Remove(creatorTrack);
		scrollTrackList.Remove(selectorTrack);
		TrackController.RemoveTrackWithId(id);
	}

	/// <summary>
	/// A new track is built from the node list in its current on-screen order. It is stored and
	/// given an id only when both this window and the selector accepted the name; when the selector
	/// already holds the name (a command such as PAUSE 1), this window's new item is taken back too
	/// and the result is false.
	/// </summary>
	private bool AddNewTrack(string name)
	{
		// The path is taken in the node list's current order, so moving nodes before saving
		// changes the saved route.
		List<string> listNodes = ConvertToNodeStringList(_scrollNodesList);
		ScrollTrackBase track = CreateNewTrack(name, _scrollTracksList, _scrollGridTracks, _trackBaseGo, ScrollTrackBase.ScrollTrackE.Track, listNodes, ScrollTrackBase.StatusE.Normal, true);
		ScrollTrackBase selectorTrack = WindowsController.Instance.TrackSelectorWindow.CreateTrack(name, listNodes, ScrollTrackBase.StatusE.Normal);
		if (track != null && selectorTrack != null)
		{
			// The Id issued by TrackController is given to both twins, and both clips are renamed
			// to it, which is the link later lookups by Id rely on.
			int id = TrackController.AddNewTrack(TrackController.ConvertToWorkshopTrackData(track));
			track.Id = id;
			selectorTrack.Id = id;
			track.Clip.name = id.ToString();
			selectorTrack.Clip.name = id.ToString();
		}
		else if (track != null)
		{
			_scrollTracksList.Remove(track);
			track.Destruct();
			track = null;
		}
		return track != null;
	}

	/// <summary>
	/// Renames the current track, replaces its nodes with the on-screen node order, and writes it
	/// back to TrackController under its existing Id. The character window is then updated, and
	/// finally the twin item.
	/// </summary>
	private void UpdateTrack(string name)
	{
		List<string> list = ConvertToNodeStringList(_scrollNodesList);
		ScrollTrackBase currentTrack = GetCurrentTrack();
		int id = currentTrack.Id;
		currentTrack.SetName(name);
		currentTrack.SetLabel(name);
		// Unlike on creation, the clip here takes the track name rather than the Id.
		currentTrack.Clip.name = name;
		currentTrack.SetNodeList(list);
		TrackController.UpdateTrack(TrackController.ConvertToWorkshopTrackData(currentTrack), id);
		WindowsController.Instance.TrackCharacterWindow.UpdateAllTrackName(id, name);
		ScrollTrackBase trackWithId = WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList().Find((ScrollTrackBase e) => e.Id == id);
		// If the selector has no item with this Id, or the item found is the current track itself,
		// the twin is taken from this window's list instead. This way a current track from either
		// window updates its counterpart.
		if (trackWithId == null || currentTrack.Clip.GetInstanceID() == trackWithId.Clip.GetInstanceID())
		{
			trackWithId = GetScrollTrackList().Find((ScrollTrackBase e) => e.Id == id);
		}
		trackWithId.SetName(name);
		trackWithId.SetLabel(name);
		trackWithId.Clip.name = name;
		trackWithId.SetNodeList(list);
	}

	public static List<string> ConvertToNodeStringList(List<ScrollTrackBase> listNodes)
	{
		List<string> list = new List<string>();
		foreach (ScrollTrackBase listNode in listNodes)
		{
			list.Add(listNode.GetName());
		}
		return list;
	}

	/// <summary>
	/// Duplicate names are ignored. The clip goes one unit below the last entry so it sorts to the
	/// bottom; repositioning is left to the caller.
	/// </summary>
	private void AddNewNode(string nodeName)
	{
		if (_scrollNodesList.Exists((ScrollTrackBase e) => e.GetName() == nodeName))
		{
			return;
		}
		ScrollTrackBase last = null;
		if (_scrollNodesList.Count > 0)
		{
			last = _scrollNodesList[_scrollNodesList.Count - 1];
		}
		float y = (last != null) ? (last.Clip.transform.localPosition.y - 1f) : 0f;
		GameObject clip = NGUITools.AddChild(_scrollGridNodes.gameObject, _trackNodesBaseGo);
		clip.name = nodeName;
		clip.transform.localPosition = new Vector3(clip.transform.localPosition.x, y, clip.transform.localPosition.z);
		ScrollTrackBase node = new ScrollTrackBase(clip);
		node.SetName(nodeName);
		node.SetLabel(nodeName);
		node.scrollTrackType = ScrollTrackBase.ScrollTrackE.Nodes;
		_scrollNodesList.Add(node);
	}

	/// <summary>
	/// Does not reposition the grid; callers do that once after their changes.
	/// </summary>
	private void DeleteNode(ScrollTrackBase node)
	{
		_scrollNodesList.Remove(node);
		NGUITools.Destroy(node.Clip);
	}

	private void DeleteNodeItemWithName(string name)
	{
		List<ScrollTrackBase> list = _scrollNodesList.Where((ScrollTrackBase e) => e.GetName() == name).ToList();
		foreach (ScrollTrackBase item in list)
		{
			_scrollNodesList.Remove(item);
			NGUITools.Destroy(item.Clip);
		}
	}

	/// <summary>
	/// Keeps only nodes whose names are in listNodeName. Example: listed [A, B, C] with selection
	/// [A, C] deletes B. Deletions are gathered first because DeleteNode changes _scrollNodesList.
	/// </summary>
	public void RemoveNodesWithName(List<string> listNodeName)
	{
		List<ScrollTrackBase> list = new List<ScrollTrackBase>();
		for (int i = 0; i < _scrollNodesList.Count; i++)
		{
			if (!listNodeName.Exists((string e) => e == _scrollNodesList[i].GetName()))
			{
				list.Add(_scrollNodesList[i]);
			}
		}
		for (int j = 0; j < list.Count; j++)
		{
			DeleteNode(list[j]);
		}
		_scrollGridNodes.Reposition();
	}

	/// <summary>
	/// Also deselects workshop items, so clearing the list does not leave nodes selected in the
	/// scene.
	/// </summary>
	private void RemoveAllNodes()
	{
		WorkshopController.DeselectAll(false);
		_scrollNodesList.ForEach(delegate(ScrollTrackBase e)
		{
			NGUITools.Destroy(e.Clip);
		});
		_scrollNodesList.Clear();
	}

	/// <summary>
	/// Marks every workshop node item whose target name is in nameList as selected, mirroring the
	/// node list in the scene.
	/// </summary>
	private void SelectNodes(List<string> nameList)
	{
		List<WorkshopEditItem> list = WorkshopController.GetItemsList().Where((WorkshopEditItem e) => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NodeItem).ToList();
		foreach (WorkshopEditItem item in list)
		{
			foreach (string name in nameList)
			{
				if (item.GetData().TargetMonoRef.name == name)
				{
					item.SetSelected(true);
				}
			}
		}
	}

	public static void DeselectAllTracks(List<ScrollTrackBase> listTrack)
	{
		foreach (ScrollTrackBase track in listTrack)
		{
			track.Deselect();
		}
	}

	/// <summary>
	/// Unlike the static overload, this also clears the selector window, the current track and the
	/// input field and button label.
	/// </summary>
	public void DeselectAllTracks()
	{
		foreach (ScrollTrackBase scrollTracks in _scrollTracksList)
		{
			scrollTracks.Deselect();
		}
		WindowsController.Instance.TrackSelectorWindow.DeselectAllTracks();
		SetCurrentTrack(null);
		DefaultButtonInputLabel();
	}

	/// <summary>
	/// Choosing a different track deselects all tracks in both windows and makes it current;
	/// choosing the current track again deselects it. The input and button then show the track name
	/// with UPDATE_STR, or return to their defaults.
	/// </summary>
	public void SelectDeselectTrack(ScrollTrackBase track)
	{
		if (GetCurrentTrack() != track)
		{
			DeselectAllTracks(_scrollTracksList);
			WindowsController.Instance.TrackSelectorWindow.DeselectAllTracks();
			track.Select();
			SetCurrentTrack(track);
		}
		else
		{
			track.Deselect();
			SetCurrentTrack(null);
		}
		if (GetCurrentTrack() != null)
		{
			_inputField.value = track.GetName();
			_saveButton.SetLabel(UPDATE_STR);
		}
		else
		{
			DefaultButtonInputLabel();
		}
	}

	private void DefaultButtonInputLabel()
	{
		_inputField.value = _inputField.defaultText;
		_saveButton.SetLabel(SAVE_STR);
	}

	public void ShowTrackNodes(ScrollTrackBase track)
	{
		RemoveAllNodes();
		List<string> nodeList = track.GetNodeList();
		CreateNodes(nodeList);
		// Clears the workshop selection and then selects only this track's nodes.
		WorkshopController.DeselectAll(false);
		SelectNodes(nodeList);
	}

	public void SelectTrackAction(ScrollTrackBase track)
	{
		// Nodes are reloaded only when the track is not already Selected. Choosing the selected
		// track again just toggles it off and leaves the node list in place.
		if (track.GetStatus() != ScrollTrackBase.StatusE.Selected)
		{
			ShowTrackNodes(track);
		}
		SelectDeselectTrack(track);
	}

	/// <summary>
	/// Compares counts only. More selected nodes than listed appends the new ones; fewer removes
	/// the unlisted ones. Equal counts change nothing even when the names differ, for example
	/// listed [A, B] with selection [A, C].
	/// </summary>
	public void UpdateSelectedNodes()
	{
		List<string> nameSelectedNode = GetNameSelectedNode();
		if (nameSelectedNode.Count > _scrollNodesList.Count)
		{
			CreateNodes(nameSelectedNode);
		}
		else if (nameSelectedNode.Count < _scrollNodesList.Count)
		{
			RemoveNodesWithName(nameSelectedNode);
		}
	}

	public void MoveTrackItemAction(ScrollTrackBase.ScrollTrackE scrollTrackType, ScrollTrackBase movable, bool up)
	{
		switch (scrollTrackType)
		{
		case ScrollTrackBase.ScrollTrackE.Nodes:
			MoveTrackItem(movable.Clip, _scrollNodesList, up);
			break;
		case ScrollTrackBase.ScrollTrackE.Track:
		{
			// Command tracks exist only in the selector. Other tracks are moved in both windows so
			// the twins keep the same order.
			if (movable.GetStatus() != ScrollTrackBase.StatusE.IsCommand)
			{
				List<ScrollTrackBase> scrollTrackList = WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList();
				ScrollTrackBase creatorTrack = _scrollTracksList.Find((ScrollTrackBase e) => e.Id == movable.Id);
				ScrollTrackBase selectorTrack = scrollTrackList.Find((ScrollTrackBase e) => e.Id == movable.Id);
				MoveTrackItem(creatorTrack.Clip, _scrollTracksList, up);
				MoveTrackItem(selectorTrack.Clip, WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList(), up);
			}
			else
			{
				MoveTrackItem(movable.Clip, WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList(), up);
			}
			break;
		}
		// Character-track entries are moved within the node list, the same as Nodes.
		case ScrollTrackBase.ScrollTrackE.CharacterTrack:
			MoveTrackItem(movable.Clip, _scrollNodesList, up);
			break;
		}
	}

	/// <summary>
	/// Types other than Nodes and Track are ignored.
	/// </summary>
	public void RemoveTrackItemAction(ScrollTrackBase.ScrollTrackE scrollTrackType, ScrollTrackBase delItem)
	{
		switch (scrollTrackType)
		{
		case ScrollTrackBase.ScrollTrackE.Nodes:
			DeleteNode(delItem);
			DeselectWorkshopNode(delItem.GetName());
			// While a track is being edited, removing a node saves the change at once under the
			// text currently in the input field.
			if (GetCurrentTrack() != null)
			{
				UpdateTrack(_inputField.value);
			}
			_scrollGridNodes.Reposition();
			break;
		case ScrollTrackBase.ScrollTrackE.Track:
			DeleteTrack(delItem);
			_scrollGridTracks.Reposition();
			WindowsController.Instance.TrackSelectorWindow.GridReposition();
			break;
		}
	}

	/// <summary>
	/// Moves an item one step by placing it just past its neighbour and letting the grid
	/// reposition. This relies on row spacing being larger than one unit. Example: with rows at y
	/// 0, -40, -80, moving the last item up puts it at -39, between the first two. The first item
	/// moving up, the last moving down, or an item not in the list gets no neighbour and only
	/// triggers a reposition.
	/// </summary>
	public static void MoveTrackItem(GameObject movableGo, List<ScrollTrackBase> list, bool up)
	{
		UIGrid grid = movableGo.GetComponentInParent<UIGrid>();
		if (movableGo == null || grid == null || list == null)
		{
			return;
		}
		GameObject neighbour = null;
		float offset = 1f;
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].Clip.GetInstanceID() == movableGo.GetInstanceID())
			{
				if (up)
				{
					if (i > 0)
					{
						neighbour = list[i - 1].Clip;
					}
				}
				else
				{
					if (i < list.Count - 1)
					{
						neighbour = list[i + 1].Clip;
					}
					offset = 0f - offset;
				}
				break;
			}
		}
		if (neighbour != null)
		{
			movableGo.transform.localPosition = new Vector3(neighbour.transform.localPosition.x, neighbour.transform.localPosition.y + offset, neighbour.transform.localPosition.z);
		}
		grid.Reposition();
	}

	private void CloseWindowAction()
	{
		// Hides the window, then clears selections in both windows and resets the input and
		// button.
		HideOutWindow();
		DeselectAllTracks();
	}

	/// <summary>
	/// An empty name does nothing. With no current track, the input is saved as a new track and the
	/// editor is cleared on success. With a current track, that track is updated in place, unless
	/// another path or step in the selector already has the name.
	/// </summary>
	private void SaveAction()
	{
		if (!(_inputField.value == string.Empty))
		{
			if (GetCurrentTrack() == null)
			{
				if (!AddNewTrack(_inputField.value))
				{
					WindowsController.Instance.WarningWindow.AddNewMessage(WarningItem.MessageTidE.TrackWithSameName);
					WindowsController.ShowWarnignWindows();
				}
				else
				{
					RemoveAllNodes();
					_inputField.value = _inputField.defaultText;
				}
			}
			else if (WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList().Exists((ScrollTrackBase e) => e.GetName() == _inputField.value && e.Id != GetCurrentTrack().Id))
			{
				WindowsController.Instance.WarningWindow.AddNewMessage(WarningItem.MessageTidE.TrackWithSameName);
				WindowsController.ShowWarnignWindows();
			}
			else
			{
				UpdateTrack(_inputField.value);
			}
		}
	}

	private void HelpAction()
	{
	}

	/// <summary>
	/// Releases references, destroys the buttons and all list items, and then lets the base class
	/// finish tearing the window down.
	/// </summary>
	public override void Destruct()
	{
		_scrollGridNodes = null;
		_scrollGridTracks = null;
		_scrollPanelNodes = null;
		_scrollPanelTracks = null;
		_trackBaseGo = null;
		_trackNodesBaseGo = null;
		_tracksScrollBar = null;
		_textLabel = null;
		_closeWindowButton.Destruct();
		_helpButton.Destruct();
		_saveButton.Destruct();
		_scrollTracksList.ForEach(delegate(ScrollTrackBase e)
		{
			e.Destruct();
		});
		_scrollNodesList.ForEach(delegate(ScrollTrackBase e)
		{
			e.Destruct();
		});
		_scrollTracksList.Clear();
		_scrollNodesList.Clear();
		_currentTrack = null;
		base.Destruct();
	}
}
