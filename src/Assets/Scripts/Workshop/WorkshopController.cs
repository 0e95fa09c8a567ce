/*
 * Holds the workshop level editor's shared state in one eagerly created singleton: cached scene
 * containers, the list of edit items on the level, a copy/paste buffer, the last spawned palette
 * entry and counts of players, people, targets and telephones. Init must run first. It finds the
 * scene containers, sets up the frame gizmo and a hidden buffer object, and builds the workshop
 * roots that later calls use. Copy clones items into the hidden buffer, and paste clones them
 * again, registers them, hands them to the input controller for dragging and centres the drag on
 * their average position. Reset, DestructWorkshop and QuitWorkshop tear state down in widening
 * steps, each calling the one before it.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.Effects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Workshop.FloorManager;
using Assets.Scripts.Workshop.Windows;
using Assets.Scripts.Workshop.WallsManager;
using Steamworks;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    public class WorkshopController
    {
        /// <summary>
        /// Created once when the class is first used; every static method reads and writes this one
        /// instance, through either _instance or Instance.
        /// </summary>
        private static readonly WorkshopController _instance = new WorkshopController();

        /// <summary>
        /// Title, description, file path and Steam published file ID of the workshop item being
        /// edited; isNew starts false and the ID starts at 0.
        /// </summary>
        public class WorkshopUGCData
        {
            public bool isNew = false;
            public string path;
            public PublishedFileId_t publishedFileId = new PublishedFileId_t(0);
            public string title = string.Empty;
            public string description = string.Empty;
        }

        public WorkshopUGCData workshopUGCData = new WorkshopUGCData();

        public Dictionary<string, int> NodeCacheDict = new Dictionary<string, int>();

        /// <summary>
        /// Every edit item placed on the level. AddNewEditItem keeps out a second entry for the
        /// same clip, and DestroyItem and ClearAllEditItems destruct items as they drop them.
        /// </summary>
        private List<WorkshopEditItem> _editItemList = new List<WorkshopEditItem>();
        /// <summary>
        /// Clones held by the copy buffer, parented under the inactive _objectCache.
        /// </summary>
        private List<WorkshopEditItem> _bufferItemList = new List<WorkshopEditItem>();

        // cached
        public GameObject AssetRoot;
        public GameObject LevelContainer;
        public GameObject AstarContainer;
        public GameObject RoomNodesContainer;
        public GameObject ObjectsContainer;
        public GameObject DynamicObjectsContainer;
        public GameObject UObjectsContainer;
        public GameObject UObjectsDynamicContainer;
        public GameObject GuiContainer;
        public GameObject NpcContainer;
        public GameObject WallsContainer;
        public GameObject AudioTriggerContainers;
        public GameObject LogoBg;

        public GameObject WorkshopRoot;
        public GameObject NodesRoot;
        public GameObject ObjectRoot;
        public GameObject NpcRoot;

        public WorkshopObjFrameGizmo ObjFrameGizmo = new WorkshopObjFrameGizmo();

        /// <summary>
        /// Inactive holder for buffered clones; ClearBuffer destroys its children.
        /// </summary>
        private GameObject _objectCache;
        public UIPanel UiRoot;

        /// <summary>
        /// Written only by CalculateItemsCount; the getters return the values from its last run.
        /// </summary>
        private int _playersCount = 0;
        private int _peopleCount = 0;
        private int _targetsCount = 0;
        private int _telephoneCount = 0;

        /// <summary>
        /// Palette entry last spawned from, stored by AddToLastSpawnedCache and spawned again by
        /// ActivateLastSpawned; null until set.
        /// </summary>
        private ScrollItemBase _lastSpawnedCache = null;

        public static WorkshopController Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Each lookup continues from the previous result, so the scene must contain AssetRoot,
        /// WSObjFrameGizmo and every named child. This must run before anything uses these fields
        /// or the buffer.
        /// </summary>
        public static void Init()
        {
            Instance.AssetRoot = GameObject.Find("AssetRoot");
            Instance.LevelContainer = Instance.AssetRoot.GetChildByName("Level");
            Instance.AstarContainer = Instance.LevelContainer.GetChildByName("Astar");
            Instance.RoomNodesContainer = Instance.AstarContainer.GetChildByName("RoomNodesParent");

            Instance.ObjectsContainer = Instance.LevelContainer.GetChildByName("Objects");
            Instance.DynamicObjectsContainer = Instance.ObjectsContainer.GetChildByName("DynamicZ");
            Instance.WallsContainer = Instance.LevelContainer.GetChildByName("Walls");

            Instance.UObjectsContainer = Instance.LevelContainer.GetChildByName("UObjectsContainer");
            Instance.AudioTriggerContainers = Instance.LevelContainer.GetChildByName("AudioTriggerContainers");
            Instance.UObjectsDynamicContainer = Instance.UObjectsContainer.GetChildByName("DynamicZ");
            Instance.NpcContainer = Instance.LevelContainer.GetChildByName("NpcContainer");

            Instance.GuiContainer = Instance.AssetRoot.GetChildByName("Gui");
            Instance.LogoBg = Instance.GuiContainer.GetChildByName("LogoBg");


            Instance.UiRoot = Instance.GuiContainer.GetChildByName("2D UI").GetComponent<UIPanel>();
            Instance.ObjFrameGizmo.Init(GameObject.Find("WSObjFrameGizmo").GetComponent<tk2dSlicedSprite>());

            // Made inactive at once, so clones parented here by CopyToBuffer stay hidden until
            // pasted.
            Instance._objectCache = new GameObject("ObjectsBufferCache");
            Instance._objectCache.SetActive(false);
            InitWorkshopRoots();
        }

        private static void InitWorkshopRoots()
        {
            // Reuses a WorkshopRoot already in the scene; the three child roots below are created
            // fresh on every call.
            Instance.WorkshopRoot = GameObject.Find("WorkshopRoot");
            if (Instance.WorkshopRoot == null)
            {
                    Instance.WorkshopRoot = new GameObject("WorkshopRoot");
            }
          
            Instance.NodesRoot = new GameObject("NodesRoot");
            Instance.NodesRoot.transform.parent = Instance.WorkshopRoot.transform;
            Instance.ObjectRoot = new GameObject("ObjectRoot");
            Instance.ObjectRoot.transform.parent = Instance.WorkshopRoot.transform;

            Instance.NpcRoot= new GameObject("NpcRoot");
            Instance.NpcRoot.transform.parent = Instance.WorkshopRoot.transform;
        }


        /// <summary>
        /// Takes each buffered clip out of TargetController first, then empties the list and
        /// destroys every child of the buffer object.
        /// </summary>
        public static void ClearBuffer()
        {
            _instance._bufferItemList.ForEach(e =>
                {
                    TargetController.RemoveTarget(e.Clip);
                });

            _instance._bufferItemList.Clear();
            Instance._objectCache.DestroyAllChilds();
        }
        /// <summary>
        /// Clears the old buffer first. It then stores copying clones of the given items, moves
        /// them under the hidden buffer object and zeroes their drag offsets, so a paste computes
        /// fresh ones.
        /// </summary>
        public static void CopyToBuffer(List<WorkshopEditItem> list)
        {
            ClearBuffer();
            _instance._bufferItemList = CloneWorkshopEditItem(list, true);
            _instance._bufferItemList.ForEach(e =>
                {
                    Instance._objectCache.SetParent(e.Clip, true);
                    e.GetData().DragOffset = Vector2.zero;
                });
        }

        /// <summary>
        /// Unselects current items and stops dragging them, and clears the frame. It then clones
        /// the buffer with isCopying false, registers the clones and starts dragging them.
        /// </summary>
        public static void PasteFromBuffer()
        {
            GetItemsList().ForEach(e =>
                {
                    e.SetDragged(false);
                    e.SetSelected(false);
                });

            WorkshopSceneItemController.ClearFrameItem();

            var pastedList = CloneWorkshopEditItem(_instance._bufferItemList, false);
            AddNewEditItem(pastedList);
            WorkshopInputController.DragNewObject(pastedList);

            // Average clip position of the pasted items; e.g. clips at (0,0) and (4,2) give a
            // centre of (2,1).
            float centerX = 0;
            float centerY = 0;

            pastedList.ForEach(e =>
                {
                    e.SetSelected(true);
                    centerX += e.Clip.transform.position.x;
                    centerY += e.Clip.transform.position.y;
                });

            centerX /= pastedList.Count;
            centerY /= pastedList.Count;


            // Each DragOffset points from the clip to that centre, so the clip at (0,0) gets (2,1)
            // and the one at (4,2) gets (-2,-1).
            pastedList.ForEach(e =>
                {
                    e.GetData().DragOffset = new Vector2(centerX - e.Clip.transform.position.x, centerY - e.Clip.transform.position.y);
                });
        }
        /// <summary>
        /// Clones item by item in order; a null entry yields a null clone rather than being
        /// skipped.
        /// </summary>
        private static List<WorkshopEditItem> CloneWorkshopEditItem(List<WorkshopEditItem> itemList, bool isCopying)
        {
            var returnList = new List<WorkshopEditItem>();
            itemList.ForEach(e =>
                {
                    returnList.Add(CloneWorkshopEditItem(e, isCopying));
                });
            return returnList;
        }

        /// <summary>
        /// Only visible, unlocked items are reset and selected; the rest keep their state.
        /// </summary>
        public static void SelectAllItems()
        {
            GetItemsList().ForEach(e =>
                {
                    if (e.IsVisible() && !e.IsLocked())
                    {
                        e.ResetToDefault();
                        e.SetSelected(true);
                    }
                });
        }

        private static WorkshopEditItem CloneWorkshopEditItem(WorkshopEditItem item, bool isCopying)
        {
            if (item == null)
                return null;
            return WorkshopSceneItemController.CloneWorkshopEditItem(item, isCopying);
        }

        public static void AddToLastSpawnedCache(ScrollItemBase itemBase)
        {
            _instance._lastSpawnedCache = itemBase;
        }

        /// <summary>
        /// Does nothing until a palette entry has been cached. Otherwise it resets every item
        /// first, then spawns that entry again with true.
        /// </summary>
        public static void ActivateLastSpawned()
        {
            if (_instance._lastSpawnedCache != null)
            {
                GetItemsList().ForEach(e =>
                {
                    e.ResetToDefault();
                });

                _instance._lastSpawnedCache.SpawnItem(true);
            }
        }

        /// <summary>
        /// Null or empty lists are ignored; each item goes through the single-item overload and its
        /// duplicate check.
        /// </summary>
        public static void AddNewEditItem(List<WorkshopEditItem> items)
        {
            if (items != null && items.Count > 0)
            {
                items.ForEach(e =>
                {
                    AddNewEditItem(e);
                });
            }
        }

        /// <summary>
        /// A second click on an item within 20 frames of its previous click counts as a double
        /// click. Every item whose clip name begins with this clip's name is then selected, or
        /// unselected when shift is held. A stored value of 0 or less means no earlier click. E.g.
        /// clicks at frames 100 and 115 differ by 15 and match, while 100 and 130 do not.
        /// </summary>
        public static void ProcessDoubleClick(WorkshopEditItem item, bool shiftPressed)
        {

            if (item.GetData().LastClickedDelta > 0 && Time.frameCount - item.GetData().LastClickedDelta < 20)
            {
                GetItemsList().ForEach(e =>
                    {
                        if (e.Clip.name.StartsWith(item.Clip.name))
                        {
                            e.SetSelected(!shiftPressed);
                        }
                    });
            }
            // Stored after the check on every click, so three quick clicks at frames 100, 110 and
            // 120 make two double clicks.
            item.GetData().LastClickedDelta = Time.frameCount;
        }

        /// <summary>
        /// A null item or clip is dropped. Identity is the clip's instance ID, not the item object,
        /// so a second item wrapping an already listed clip is dropped too.
        /// </summary>
        public static void AddNewEditItem(WorkshopEditItem item)
        {
            if (item != null && item.Clip != null)
            {
                bool isNotListed = Instance._editItemList.All(e => e.Clip.GetInstanceID() != item.Clip.GetInstanceID());

                // upd 12.05.2016 - Добавляем в список только после проверки на существование
                if (isNotListed)
                {
                    Instance._editItemList.Add(item);
                }
            }
        }

        /// <summary>
        /// Returns the live list itself, so callers that add or remove entries change the
        /// controller's state.
        /// </summary>
        public static List<WorkshopEditItem> GetItemsList()
        {
            return Instance._editItemList;
        }

        /// <summary>
        /// Zeroes all four counts, then tallies them in one pass over the edit items, skipping null
        /// entries.
        /// </summary>
        public static void CalculateItemsCount()
        {
            _instance._playersCount = 0;
            _instance._peopleCount = 0;
            _instance._targetsCount = 0;
            _instance._telephoneCount = 0;

            if (_instance._editItemList == null && _instance._editItemList.Count <= 0)
            {
                return;
            }

            foreach (var editItem in _instance._editItemList)
            {
                // Upd, проверка. Иногда приходят нулевые. 26.05.2016
                if (editItem == null)
                {
                    continue;
                }

                // A player spawner counts as one player. Any other spawner adds SpawnCycles times
                // its path count to people, e.g. 3 cycles over 2 paths add 6.
                if (editItem.GetData().NpcSpawnerRef != null)
                {
                    if (editItem.GetData().NpcSpawnerRef.NpcAiType == NpcAiController.NpcAiTypeE.Player)
                        _instance._playersCount++;
                    else
                        _instance._peopleCount += editItem.GetData().NpcSpawnerRef.SpawnCycles * editItem.GetData().NpcSpawnerRef.Pathes.Length;
                }
                // Every target counts once, and a target whose name contains "telephone" in any
                // letter case also counts as a telephone.
                if (editItem.GetData().TargetMonoRef != null)
                {
                    _instance._targetsCount++;
                    if (editItem.GetData().TargetMonoRef.name.ToLower().Contains("telephone"))
                    {
                        _instance._telephoneCount++;
                    }
                }
            }
        }

        public static int GetPlayersCount()
        {
            return _instance._playersCount;
        }

        public static int GetPeopleCount()
        {
            return _instance._peopleCount;
        }

        public static int GetTargetsCount()
        {
            return _instance._targetsCount;
        }

        public static int GetTelephoneCount()
        {
            return _instance._telephoneCount;
        }

        /// <summary>
        /// Unselects every item; hover is also cleared only when dehover is true.
        /// </summary>
        public static void DeselectAll(bool dehover = false)
        {
            GetItemsList().ForEach(e =>
                {
                    e.SetSelected(false);
                    if (dehover)
                        e.SetHovered(false);
                });
        }

        public static void DehoverAll()
        {
            GetItemsList().ForEach(e =>
                {
                    e.SetHovered(false);
                });
        }


        /// <summary>
        /// Deselects and dehovers all items, empties the buffer, clears the frame at once, hides
        /// both constructor gizmos and resets input. The items stay on the level.
        /// </summary>
        public static void Reset()
        {
            DeselectAll(true);
            ClearBuffer();
            WorkshopSceneItemController.ClearFrameItemInstant();
            WallConstructorController.HideGizmo();
            FloorConstructController.HideGizmo();
            WorkshopInputController.DeleteItemDragCopy();
            WorkshopInputController.Reset();
        }
        /// <summary>
        /// Null is ignored. The character window hears of the item before Destruct runs, and the
        /// item leaves the list only after it is destructed.
        /// </summary>
        public static void DestroyItem(WorkshopEditItem item)
        {
            if (item == null)
                return;

            //заранее оповещаем о удалении спавнера:
            WindowsController.Instance.TrackCharacterWindow.BeforeToDestroyNpcSpawner(item);

            item.Destruct();
            Instance._editItemList.Remove(item);
        }

        /// <summary>
        /// Destructs every item, then clears the list; unlike DestroyItem, it sends no notice to
        /// the character window.
        /// </summary>
        public static void ClearAllEditItems()
        {
            Debug.Log("ClearAllEditItems");
            Instance._editItemList.ForEach(e =>
            {
                e.Destruct();
            });
            Instance._editItemList.Clear();
        }


        /// <summary>
        /// Shows the logo background at full alpha, then starts the fade through the Alpha helper,
        /// which is given onFadeOut as its OnFadeOut callback.
        /// </summary>
        public static void FadeOutLogo(System.Action onFadeOut)
        {
            var alpha = new Alpha(Instance.LogoBg);
            alpha.SetAlpha(1);
            Instance.LogoBg.SetActive(true);
            alpha.OnFadeOut = onFadeOut;
            alpha.FadeOut(0, 20, 0);
        }

        /// <summary>
        /// Resets editor state and destroys every edit item, then all targets, objects, NPCs,
        /// vehicles and workshop spawners.
        /// </summary>
        public static void DestructWorkshop()
        {
            Reset();
            ClearAllEditItems();
            TargetController.DestroyAllTarget();
            UObjectsController.DestroyAllUObject();
            NpcController.DestroyAllNpc();
            NpcVehicleController.Instance.DestroyAllUObject();
            SpawnerController.ClearWorkshopSpawners();
        }

        /// <summary>
        /// After the level content is destroyed, it tears down the workshop subsystems and forgets
        /// the last loaded level. It leaves for the workshop main screen in the MainMenu scene only
        /// when openMainScreen is true.
        /// </summary>
        public static void QuitWorkshop(bool openMainScreen)
        {
            DestructWorkshop();
            SpawnerController.Destruct();
            WindowsController.DestroyAllWindows();
            WorkshopLevelLauncher.Destruct();
            WorkshopTileCornerController.Destruct();
            WorkshopInputController.Destruct();
            LayersController.Destruct();
            LevelManager.LastLoadedData = null;

            if (openMainScreen)
            {
                GameController.Instance.QuitLevel(AppLoaderMainMenu.AppLoaderAction.OpenWorkshopMainScreen,
                    "MainMenu");
            }
        }

        /// <summary>
        /// True only when the list is not empty, the first item has an object or target reference,
        /// and every item's object or target game type equals the first item's. For the first item,
        /// an object reference takes precedence over a target reference. Items with neither
        /// reference are not checked and pass.
        /// </summary>
        public static bool CheckAllEqualGameType(List<WorkshopEditItem> editList)
        {
            if (editList == null || editList.Count <= 0)
            {
                return false;
            }

            var gameType = SpawnerController.GameTypeE.DontCheck;

            var editItem = editList.FirstOrDefault();

            if (editItem.GetData().UobjRef != null)
            {
                gameType = SpawnerController.GetGameType(editItem.GetData().UobjRef.GetSpawnerData().GameType);
            }
            else if (editItem.GetData().TargetMonoRef != null)
            {
                gameType = SpawnerController.GetGameType(editItem.GetData().TargetMonoRef.GetTargetSpawnerData().GameType);
            }
            else
            {
                return false;
            }

            foreach (var item in editList)
            {
                if ((item.GetData().UobjRef != null && SpawnerController.GetGameType(item.GetData().UobjRef.GetSpawnerData().GameType) != gameType) ||
                    (item.GetData().TargetMonoRef != null && SpawnerController.GetGameType(item.GetData().TargetMonoRef.GetTargetSpawnerData().GameType) != gameType))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
