/*
 * Shows a context menu for the workshop items currently selected. UpdateAndShow places the panel
 * relative to a screen point and stores the selection list. It then refreshes the name label, the
 * game-type popup and the depth label, and chooses which action buttons are visible. Each button
 * handler works on that stored list: it can flip the items, shift their depth, pass NPC items to
 * the track windows, select nodes for the track creator, or delete them. The popup's change
 * handler writes the chosen game type back into each item's spawner data. Init must run first,
 * because it creates the panel and binds every button, label and popup.
 */
using System;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ContexMenuWindow : WindowBase
{
    private ButtonBase _flipButton;
    private ButtonBase _trackEditorButton;
    private ButtonBase _trackCreatorButton;
    private ButtonBase _depthUpButton;
    private ButtonBase _depthDownButton;
    private ButtonBase _deleteButton;
    private UIScrollView _scrollViewComp;
    private App.View.NGUITextLabel _textLabel;
    private App.View.NGUITextLabel _depthLabel;
    private UIPopupList _gameTypePopUpList;
    /// <summary>
    /// Holds the list passed to UpdateAndShow as the same object, not a copy. DeleteAction and
    /// Destruct call Clear on it, which also empties the caller's list.
    /// </summary>
    private List<WorkshopEditItem> _editItemList = new List<WorkshopEditItem>(); 

    public WindowBase Init(WindowsController.WindowTidE windowtid)
    {
        UIPanel panelComp = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/ContexMenuWindow")).GetComponent<UIPanel>();
        base.Init(panelComp, windowtid);

        _flipButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "FlipButton").GetComponent<UIButton>(), FlipObjectAction);
        _flipButton.SetLabel(Lang.Transl("Flip").ToUpper());

        _trackEditorButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "TrackEditorButton").GetComponent<UIButton>(), TrackEditorAction);
        _trackEditorButton.SetLabel(Lang.Transl("AI PATH EDITOR").ToUpper());

        _trackCreatorButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "TrackCreatorButton").GetComponent<UIButton>(), TrackCreatorAction);
        _trackCreatorButton.SetLabel(Lang.Transl("CREATE AI PATH").ToUpper());

        _depthUpButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "DepthUpButton").GetComponent<UIButton>(), DepthUpAction);
        _depthDownButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "DepthDownButton").GetComponent<UIButton>(), DepthDownAction);
        
        _deleteButton = AddButton(GOManager.GetChildByName(DragContent.gameObject, "DeleteButton").GetComponent<UIButton>(), DeleteAction);
        _deleteButton.SetLabel(Lang.Transl("Delete").ToUpper());

        _textLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "Label"));
        _depthLabel = new App.View.NGUITextLabel(GOManager.GetChildByName(DragContent.gameObject, "DepthLabel"));

        _gameTypePopUpList = GOManager.GetChildByName(DragContent.gameObject, "GameTypePopup").GetComponent<UIPopupList>();

        // Both track buttons start hidden; SwitchButton decides which of them, if any, becomes
        // visible for each selection.
        _trackEditorButton.GetButtonComp().gameObject.SetActive(false);
        _trackCreatorButton.GetButtonComp().gameObject.SetActive(false);
        EventDelegate.Add(_gameTypePopUpList.onChange, OnChangeGameTypePopList);
        Debug.Log("Init information window");
        return this;
    }

    private void OnChangeGameTypePopList()
    {
        // The dashes are the placeholder that UpdatePopUpList shows for a mixed selection. Picking
        // it writes nothing back, so each item keeps its own game type.
        if (_editItemList == null || _gameTypePopUpList.value == "-------------")
        {
            return;
        }
        SpawnerController.GameTypeE gameType = SpawnerController.GetGameType(_gameTypePopUpList.value);
        // For each item, UobjRef's spawner data wins: if both refs are set, only UobjRef is
        // updated. Items with neither ref are skipped. The type is stored as the enum's name
        // string.
        foreach (var item in _editItemList)
        {
            if (item.GetData().UobjRef != null)
            {
                item.GetData().UobjRef.GetSpawnerData().GameType = gameType.ToString();
                continue;
            }
            if (item.GetData().TargetMonoRef != null)
            {
                item.GetData().TargetMonoRef.GetTargetSpawnerData().GameType = gameType.ToString();
            }
        }
    }

    private void UpdatePopUpList()
    {
        if (WorkshopController.CheckAllEqualGameType(_editItemList))
        {
            SpawnerController.GameTypeE gameType = SpawnerController.GameTypeE.DontCheck;
            // Only the first item is read, since the check above has already found all game types
            // equal. If the item has neither ref, the popup falls back to DontCheck.
            WorkshopEditItem item = _editItemList.FirstOrDefault();
            if (item.GetData().UobjRef != null)
            {
                gameType = SpawnerController.GetGameType(item.GetData().UobjRef.GetSpawnerData().GameType);
            }
            else if (item.GetData().TargetMonoRef != null)
            {
                gameType = SpawnerController.GetGameType(item.GetData().TargetMonoRef.GetTargetSpawnerData().GameType);
            }

            _gameTypePopUpList.value = gameType.ToString();
        } 
        else
        {
            _gameTypePopUpList.value = "-------------";
        }
    }

    public void UpdateAndShow(Vector2 pos, List<WorkshopEditItem> editItemList)
    {
        ShowInWindow();

        // Each axis adds the point's offset from 640 or 360 a second time, and the depth is fixed
        // at -355. For example, pos (700, 400) gives a local position of (760, 440, -355).
        Clip.gameObject.transform.localPosition = new Vector3(pos.x + (pos.x - 640f), pos.y - (360f - pos.y), -355f);
        // SetLabel reads the argument before the field is replaced; a null list leaves the
        // previous label text in place.
        SetLabel(editItemList);

        // This assignment has to come before the three refresh calls below, because each of them
        // reads _editItemList rather than the argument.
        _editItemList = editItemList;
        UpdatePopUpList();
        UpdateDepthValLabel();
        SwitchButton();
    }

    private void SetLabel(List<WorkshopEditItem> editItemList)
    {
        if (editItemList == null)
        {
            return;
        }
        // One item shows its Clip object's name. Any other count shows the translated "Selected
        // objects" and the count, e.g. three items give "Selected objects: 3"; an empty list gives
        // 0.
        if (editItemList.Count == 1)
        {
            _textLabel.SetText(editItemList.First().Clip.name);
        }
        else
        {
            _textLabel.SetText(Lang.Transl("Selected objects") + ": " + editItemList.Count());
        }
    }

    public void SetLabel(string text)
    {
    }

    private void FlipObjectAction()
    {
        _editItemList.ForEach((e =>
        {
            e.FlipItem();
        }));
        WorkshopInputController.SetCursorPhase(WorkshopInputController.CursorPhaseE.Free);
        WorkshopInputController.SkipUpdateFrame();
    }

    private void TrackEditorAction()
    {
        // This refusal only applies when the selection is exactly one player NPC. In a mixed
        // selection, player NPCs are instead filtered out of the character list below.
        if (_editItemList.Count == 1 && 
            _editItemList[0].GetData().NpcSpawnerRef != null && 
            _editItemList[0].GetData().NpcSpawnerRef.NpcAiType == NpcAiController.NpcAiTypeE.Player)
        {
            HideOutWindow();
            WindowsController.Instance.WarningWindow.AddNewMessage(WarningItem.MessageTidE.PlayerCantHaveTracks);
            WindowsController.ShowWarnignWindows();
            return;
        }

        WindowsController.Instance.TrackCharacterWindow.ShowInWindow();
        WindowsController.Instance.TrackSelectorWindow.ShowInWindow();
        
        // Keeps only NPC spawner items whose AI type is not Player; nodes and other item types
        // never reach the track character window.
        List<WorkshopEditItem> characterList = _editItemList.Where((e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NpcSpawnerItem &&
                                                                !(e.GetData().NpcSpawnerRef.NpcAiType == NpcAiController.NpcAiTypeE.Player))).ToList();
        WindowsController.Instance.TrackCharacterWindow.SetCharactersListAction(characterList);

        HideOutWindow();
    }

    private void TrackCreatorAction()
    {
        // Every selected item is marked selected before the track creator opens, and the creator's
        // own track selection is cleared.
        _editItemList.ForEach((e =>
        {
            e.SetSelected(true);
        }));

        WindowsController.Instance.TrackCreatorWindow.ShowInWindow();
        WindowsController.Instance.TrackCreatorWindow.DeselectAllTracks();
        HideOutWindow();
    }

    private void SwitchButton()
    {
        // Priority order: any NPC item shows only the track editor. Otherwise a selection made
        // only of nodes shows the track creator, and anything else shows flip. For example, one
        // node plus one NPC shows the track editor. An empty list counts as only nodes. The delete
        // and depth buttons are never toggled here.
        bool existItemNpc = _editItemList.Exists((e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NpcSpawnerItem));
        if (existItemNpc)
        {
            _trackEditorButton.GetButtonComp().gameObject.SetActive(true);
            _flipButton.GetButtonComp().gameObject.SetActive(false);
            _trackCreatorButton.GetButtonComp().gameObject.SetActive(false);
        }
        else
        {
            bool existOnlyNodes = (_editItemList.Where((e => e.GetData().ItemType != ScrollItemBase.ItemTypeE.NodeItem)).ToList().Count <= 0);
            if (existOnlyNodes)
            {
                _trackCreatorButton.GetButtonComp().gameObject.SetActive(true);
                _flipButton.GetButtonComp().gameObject.SetActive(false);
            }
            else
            {
                _flipButton.GetButtonComp().gameObject.SetActive(true);
                _trackCreatorButton.GetButtonComp().gameObject.SetActive(false);
            }
            _trackEditorButton.GetButtonComp().gameObject.SetActive(false);
        }
    }

    private void DepthUpAction()
    {
        _editItemList.ForEach((e =>
        {
            // Up passes -1 to ChangeDepth and down passes +1, so "up" lowers the stored depth
            // number.
            e.ChangeDepth(-1);
        }));

        UpdateDepthValLabel();

        WorkshopInputController.SetCursorPhase(WorkshopInputController.CursorPhaseE.Free);
        WorkshopInputController.SkipUpdateFrame();
    }

    private void DepthDownAction()
    {
        _editItemList.ForEach((e =>
        {
            e.ChangeDepth(1);
        }));

        UpdateDepthValLabel();

        WorkshopInputController.SetCursorPhase(WorkshopInputController.CursorPhaseE.Free);
        WorkshopInputController.SkipUpdateFrame();
    }

    public void UpdateDepthValLabel()
    {
        // The dash stays when depths differ, e.g. 2 and 3 give "Depth: -" while 2, 2, 2 give
        // "Depth: 2". It also stays when First throws on an empty list, which the catch below
        // logs.
        _depthLabel.SetText(Lang.Transl("Depth") + ": -");

        try
        {
            int firstDepth = _editItemList.First().GetDepth();
            bool areAllEqualsDepth = _editItemList.All(o => o.GetDepth() == firstDepth);
            if (areAllEqualsDepth)
            {
                _depthLabel.SetText(Lang.Transl("Depth") + ": " + firstDepth);
            }
        }
        catch (Exception)
        {
            Debug.Log("Item Problems");
        }
    }

    private void DeleteAction()
    {
        // Node items are handed to the track creator window before any item is destroyed, so it
        // still gets the live node items.
        WindowsController.Instance.TrackCreatorWindow.DeleteWorkshopNode(_editItemList.Where(e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NodeItem).ToList());
            
        // Each item is destroyed through WorkshopController, and the list is then cleared so no
        // later action touches destroyed items.
        _editItemList.ForEach(WorkshopController.DestroyItem);
        _editItemList.Clear();
        HideOutWindow();
    }

    public override void Destruct()
    {
        // Clearing here empties the list object that was last passed to UpdateAndShow.
        _editItemList.Clear();
        _deleteButton.Destruct();
        _flipButton.Destruct();
        _trackCreatorButton.Destruct();
        _trackEditorButton.Destruct();
        _depthDownButton.Destruct();
        _depthUpButton.Destruct();
        _depthLabel = null;
        _textLabel = null;
        base.Destruct();
    }
}
