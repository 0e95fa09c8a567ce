/*
 * Turns a scroll-list entry clip into a clickable workshop palette item that, when clicked, builds
 * the level objects described under its "Item" child. Init finds the "Item" and "Label" children,
 * takes the bookmark groups from a WorkshopSelectorObject on the item, wires the clip's UIButton
 * to ClickAction, and passes the instance to WorkshopScrollItemController.UpdateScrollItemToType.
 * ClickAction branches on _itemType: wall and floor items enter a construct mode with this item as
 * the sample, background items switch the level background, and every other type goes to
 * SpawnItem. SpawnItem walks ItemContainer and all its descendants, turns each spawner or wall
 * component into a WorkshopEditItem, registers the results with WorkshopController and may start
 * dragging them. _dragOnCreate is shared by SpawnItem and ConvertClipToItem, which clears it for
 * wall and floor items.
 */
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Controllers.Npc;
using System;
using System.Linq;
using UnityEngine;
using GameObjectManager = Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.SceneObjects;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.WallsManager;
using Assets.Scripts.Workshop.Windows;
using System.Collections.Generic;
using Assets.Scripts.Workshop.LevelManagement;

public class ScrollItemBase
{
    public GameObject Clip;
    private UILabel _label;
    public GameObject ItemContainer;
    public SpawnerTarget SpawnerTarget;
    public SpawnerObject SpawnerObjComp;
    public SpawnerNpc SpawnerNpcComp;
    public Assets.Scripts.Workshop.WorkshopBackgroundMono BackgroundComp;
    public WallItemConstructor WallComp;
    public bool Locked = false;
    private bool _isInit;
    /// <summary>
    /// Init swaps this for the selector's own listGroup list, so both share one instance;
    /// UpdateItemLabel reads it to decide whether spawned items get a text label.
    /// </summary>
    private List<WorkshopSelectorObject.TypeGroupE> _bookmarkType = new List<WorkshopSelectorObject.TypeGroupE>();
    /// <summary>
    /// Until SetType is called, a click on the item goes down the SpawnItem path.
    /// </summary>
    private ItemTypeE _itemType = ItemTypeE.DecorationsItem;
    private ButtonBase _button = new ButtonBase();
    /// <summary>
    /// Set from SpawnItem's argument on every spawn, then forced false in ConvertClipToItem for
    /// wall and floor items, so those are never dragged after spawning.
    /// </summary>
    private bool _dragOnCreate = true;

    public enum ItemTypeE { Unidentified, UsableObjectItem, NodeItem, NpcSpawnerItem, DecorationsItem, BackgroundItem,WallItem,FloorItem }
    #region Static
    /// <summary>
    /// A null clip leaves the instance with all references null and _isInit false.
    /// </summary>
    public ScrollItemBase(GameObject clip)
    {
        Init(clip);
    }
    #endregion

    /// <summary>
    /// Init expects the clip to have children named "Item" and "Label", the latter carrying a
    /// UILabel.
    /// </summary>
    public void Init(GameObject clip)
    {
        if (clip == null)
            return;
        Clip = clip;
        var buttonComponent = clip.GetComponent<UIButton>();
        ItemContainer = GameObjectManager.GOManager.GetChildByName(clip, "Item");
        _label = GameObjectManager.GOManager.GetChildByName(clip, "Label").GetComponent<UILabel>();
        var selectorComp = ItemContainer.GetComponent<WorkshopSelectorObject>();
        if (selectorComp != null)
            _bookmarkType = selectorComp.listGroup;
        _button.Init(buttonComponent, ClickAction);
        _isInit = true;
        // Runs after Clip, ItemContainer, the label and the bookmarks are assigned, so the
        // controller sees a fully wired item.
        WorkshopScrollItemController.UpdateScrollItemToType(this);
    }

    
    public List<WorkshopSelectorObject.TypeGroupE> GetBookmarksList()
    {
        return _bookmarkType;
    }

    public ItemTypeE GetItemType()
    {
        return _itemType;
    }

    public string GetName()
    {
        return _label.text;
    }

    /// <summary>
    /// The clone is wrapped in a new instance that re-runs Init; _itemType and the public spawner
    /// fields are not copied here, so the copy gets only what Init and UpdateScrollItemToType
    /// assign.
    /// </summary>
    public ScrollItemBase GetCopy()
    {
        return new ScrollItemBase(UnityEngine.Object.Instantiate(Clip) as GameObject);
    }

    #region Increments
    public void SetType(ItemTypeE type)
    {
        _itemType = type;
    }
    public void SetLabel(string text)
    {
        _label.text = text;
    }

    /// <summary>
    /// The context menu is hidden before any branch. Example: a WallItem enters wall construct
    /// mode, hands this item to WallConstructorController as the sample, and returns without
    /// spawning anything.
    /// </summary>
    public void ClickAction()
    {
        WindowsController.HideWindow(WindowsController.WindowTidE.ContexMenu);
        if (_itemType == ItemTypeE.WallItem)
        {
            WorkshopInputController.EnterWallConstructMode(true);
            WallConstructorController.SetWallSample(this);
            return;
        }
        else if (_itemType == ItemTypeE.FloorItem)
        {
            WorkshopInputController.EnterFloorConstructMode(true);
            Assets.Scripts.Workshop.FloorManager.FloorConstructController.SetFloorSample(this);
            return;
        }
        else if (_itemType == ItemTypeE.BackgroundItem)
        {
            ChangeBackground();
            return;
        }
        SpawnItem();
    }

    void ChangeBackground()
    {
        // Background items must have BackgroundComp set; only its LevelTid is passed on.
        ApploaderWorkshop.ChangeBackground(BackgroundComp.LevelTid);
    }

    /// <summary>
    /// Removes any existing drag copy and clears the selection before spawning, and returns an
    /// empty list for the two special spawner names below.
    /// </summary>
    public List<WorkshopEditItem> SpawnItem(bool dragOnComplete = true)
    {
        var spawnedItems = new List<WorkshopEditItem>();
        WorkshopInputController.DeleteItemDragCopy();
        WorkshopController.DeselectAll();
        _dragOnCreate = dragOnComplete;
        // A SpawnerObjComp named "_load" calls SaveAndPublish and one named "_save" calls Save,
        // both with fixed title and description text, and no items are spawned.
        if (SpawnerObjComp != null && SpawnerObjComp.Name == "_load")
        {
            WorkshopFileController.SaveAndPublish("Title", "Description");
            return spawnedItems;
        }
        if (SpawnerObjComp != null && SpawnerObjComp.Name == "_save")
        {
            WorkshopFileController.Save("Title", "Description");
            return spawnedItems;
        }
        spawnedItems.AddRange(Spawnchilds());
        // Registration and dragging happen only when at least one item was produced; ChangeDepth
        // afterwards does nothing on an empty list.
        if (spawnedItems.Count > 0)
        {
            spawnedItems.ForEach(
                e =>
                {
                    // Each item is flagged as new and its spawner data refreshed before it is
                    // added to WorkshopController.
                    e.GetData().IsNewlyCreated = true;
                    e.GetData().UpdateSpawnerData();
                    UpdateItemLabel(e);
                });
            WorkshopController.AddToLastSpawnedCache(this);
            WorkshopController.AddNewEditItem(spawnedItems);
            // Reads the field, not the argument, so a wall or floor spawn is not dragged even when
            // dragOnComplete is true.
            if (_dragOnCreate)
                WorkshopInputController.DragNewObject(spawnedItems);
        }
        spawnedItems.ForEach(e => e.ChangeDepth());

        return spawnedItems;
    }

    /// <summary>
    /// Only items whose bookmark groups include Items, and only when SpawnerObjComp is set, get the
    /// scroll label's text copied into their "Label" tk2dTextMesh and its "Shadow" child.
    /// </summary>
    private void UpdateItemLabel(WorkshopEditItem item)
    {
        if (_bookmarkType.Contains(WorkshopSelectorObject.TypeGroupE.Items))
        {
            var label = GameObjectManager.GOManager.GetChildByName(item.Clip, "Label").GetComponent<tk2dTextMesh>();
            if (label != null)
                if (SpawnerObjComp != null)
                {
                    label.gameObject.SetActive(true);
                    var shadow = GameObjectManager.GOManager.GetChildByName(label.gameObject, "Shadow").GetComponent<tk2dTextMesh>();
                    label.text = _label.text;
                    shadow.text = _label.text;
                }
        }
    }

    /// <summary>
    /// The container itself is converted first without an offset, then every descendant in
    /// depth-first order. Example: container → A → B gives [container items, A items, B items].
    /// </summary>
    private List<WorkshopEditItem> Spawnchilds()
    {
        List<WorkshopEditItem> list = new List<WorkshopEditItem>();
        ConvertClipToItem(ItemContainer, ref list);
        List<WorkshopEditItem> children = new List<WorkshopEditItem>();
        foreach (Transform child in ItemContainer.transform)
        {
            ConvertChilds(child.gameObject, ref children);
        }
        list.AddRange(children);
        return list;
    }

    /// <summary>
    /// Pre-order recursion: a node's own items are added before those of its children, each with
    /// setOffset true.
    /// </summary>
    private void ConvertChilds(GameObject clip, ref List<WorkshopEditItem> list)
    {
        ConvertClipToItem(clip.gameObject, ref list, true);
        foreach (Transform child in clip.transform)
        {
            ConvertChilds(child.gameObject, ref list);
        }
    }

    /// <summary>
    /// A failed spawner conversion adds nothing to the list.
    /// </summary>
    private void ConvertClipToItem(GameObject obj, ref List<WorkshopEditItem> list, bool setOffset = false)
    {
        SpawnerTarget targetSpawner = obj.GetComponent<SpawnerTarget>();
        SpawnerObject objectSpawner = obj.GetComponent<SpawnerObject>();
        SpawnerNpc npcSpawner = obj.GetComponent<SpawnerNpc>();
        WallItemConstructor wall = obj.GetComponent<WallItemConstructor>();
        List<WorkshopEditItem> listItems = new List<WorkshopEditItem>();

        if (_itemType == ItemTypeE.WallItem || _itemType == ItemTypeE.FloorItem)
        {
            _dragOnCreate = false;
        }
        // The test is on the WallComp field, not on the local wall; while it is set, the spawner
        // components on obj are not converted at all.
        if (WallComp != null)
        {
            listItems.Add(WallCompToItem(wall));
        }
        else
        {
            if (targetSpawner != null)
                listItems.Add(TargetSpawnerToItem(targetSpawner));
            if (objectSpawner != null)
                listItems.Add(UObjectSpawnerToItem(objectSpawner));
            if (npcSpawner != null)
                listItems.Add(NpcSpawnerToItem(npcSpawner));
        }
        // Dropping nulls first means SetOffsetPos and the caller's list only ever see real items.
        listItems.RemoveAll(e => e == null);
        // Descendant items are shifted by the negated local position. Example: a child at local
        // (2, 1, 0) gets offset (-2, -1, 0).
        if (setOffset)
            listItems.ForEach(e => e.SetOffsetPos(-obj.transform.localPosition));
        list.AddRange(listItems);
    }

    private WorkshopEditItem TargetSpawnerToItem(SpawnerTarget src)
    {
        // Name is saved into NameType before ActivateSpawnCycle(true) and written back after it,
        // so whatever the cycle leaves in Name is overwritten.
        src.NameType = src.Name;
        var targetData = src.ActivateSpawnCycle(true).FirstOrDefault();
        src.Name = src.NameType;
        if (targetData == null || targetData.gameObject == null)
            return null;
        var item = new WorkshopEditItem(targetData.gameObject, this);
        // Each converter parents the new clip under a root by kind (NodesRoot for targets,
        // ObjectRoot for objects and walls, NpcRoot for NPCs) and sets its Z to 0.
        GameObjectManager.GOManager.SetParent(WorkshopController.Instance.NodesRoot, item.Clip, false);
        GameObjectManager.GOManager.SetZ(item.Clip, 0, true);
        return item;
    }

    private WorkshopEditItem UObjectSpawnerToItem(SpawnerObject src)
    {
        var uObject = src.ActivateSpawnCycle().FirstOrDefault();

        if (uObject == null || uObject.Clip == null)
            return null;
        var item = new WorkshopEditItem(uObject.Clip, this);
        GameObjectManager.GOManager.SetParent(WorkshopController.Instance.ObjectRoot, item.Clip, false);
        GameObjectManager.GOManager.SetZ(item.Clip, 0, true);
        return item;
    }

    private WorkshopEditItem NpcSpawnerToItem(SpawnerNpc src)
    {
        // The NPC spawner is first converted to data and then rebuilt as a new spawner object,
        // which gets its workshop layer shown.
        var convertedData = SpawnerConverterController.ConvertSpawnerNpc(src);
        var npcSpawner = SpawnerController.CreateNpcSpawner(convertedData);
        if (npcSpawner == null)
            return null;
        var item = new WorkshopEditItem(npcSpawner.gameObject, this);
        npcSpawner.ShowWsLayer(true);
        GameObjectManager.GOManager.SetParent(WorkshopController.Instance.NpcRoot, item.Clip, false);
        GameObjectManager.GOManager.SetZ(item.Clip, 0, true);
        return item;
    }

    /// <summary>
    /// Left and Right directions spawn from the Horizotnal spawner and every other direction from
    /// Vertical; dimensions, flips, direction and position are then taken from the WallComp field,
    /// not from the argument.
    /// </summary>
    public WorkshopEditItem WallCompToItem(WallItemConstructor wallItem)
    {
        UObjectBase itemUObjBase=null;
        if (wallItem.WallData.Direction == WallItemData.DirectionE.Left || wallItem.WallData.Direction == WallItemData.DirectionE.Right)
        {
            itemUObjBase = wallItem.Horizotnal.ActivateSpawnCycle().FirstOrDefault();
        }
        else
        {
            itemUObjBase = wallItem.Vertical.ActivateSpawnCycle().FirstOrDefault();
        }
        if (itemUObjBase == null || itemUObjBase.Clip == null)
            return null;

        var item = new WorkshopEditItem(itemUObjBase.Clip, this);
        var itemConstructData = item.GetData().UobjRef.GetSpawnerData().ConstuctData;
        itemConstructData.Dimensions = WallComp.WallData.Dimmensions;
        itemConstructData.FlipX = WallComp.WallData.FlipX;
        itemConstructData.FlipY = WallComp.WallData.FlipY;
        itemConstructData.WallDirection = WallComp.WallData.Direction;
        itemConstructData.IsWall = true;
        // The clip is anchored lower-left and marked as a wall before
        // ConstructorController.ApplyData applies the construct data to it.
        itemConstructData.Anchor = tk2dBaseSprite.Anchor.LowerLeft;
        // Only x and y come from the wall data; the spawned clip keeps its own z.
        item.Clip.transform.position = new UnityEngine.Vector3(WallComp.WallData.Position.x, WallComp.WallData.Position.y,item.Clip.transform.position.z);
        ConstructorController.ApplyData(item.Clip, itemConstructData);
        GameObjectManager.GOManager.SetParent(WorkshopController.Instance.ObjectRoot, item.Clip, false);
        GameObjectManager.GOManager.SetZ(item.Clip, 0, true);
        return item;
    }

    public void SetLocked(bool state)
    {
        Locked = state;
    }


    /// <summary>
    /// Releases the button binding, destroys the clip and nulls the references, so GetName,
    /// SpawnItem and GetCopy cannot be used afterwards.
    /// </summary>
    public void Destruct()
    {
        _button.Destruct();
        _isInit = false;
        UnityEngine.Object.Destroy(Clip);
        Clip = null;
        ItemContainer = null;
        _label = null;
    }
    #endregion
}
