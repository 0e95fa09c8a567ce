using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Workshop.FloorManager;
using Assets.Scripts.Workshop.WallsManager;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The editor's mouse and keyboard input: selection, dragging, construction modes and the cursor.
    /// The cursor phase says what the left mouse button does.
    /// </summary>
    public static class WorkshopInputController
    {
        public enum CursorPhaseE
        {
            /// <summary>
            /// Hovering; a press selects, starts a drag, a selection rectangle or a resize.
            /// </summary>
            Free,

            /// <summary>
            /// The context menu is open; a click elsewhere closes it.
            /// </summary>
            ContextMenu,

            /// <summary>
            /// The selected items follow the mouse while the button is held.
            /// </summary>
            Drag,

            /// <summary>
            /// Spawned or pasted items follow the mouse until a click places them.
            /// </summary>
            DragNew,

            /// <summary>
            /// The selection rectangle follows the mouse while the button is held.
            /// </summary>
            DrawRect,

            /// <summary>
            /// A handle of the resize gizmo follows the mouse while the button is held.
            /// </summary>
            TileResize,

            WallConstruct,

            FloorConstruct
        }

        /// <summary>
        /// The mouse and the modifier keys of the current frame.
        /// </summary>
        public class InputData
        {
            public bool CtrlHold;
            public bool ShiftHold;
            public bool LeftDown;
            public bool LeftHold;
            public bool RightDown;
        }

        private static readonly InputData _inputData = new InputData();
        private static readonly List<WorkshopEditItem> _dragNewItems = new List<WorkshopEditItem>();
        private static WorkshopDrawRect _drawRect;
        private static WorkshopDrawTileRect _tileRect;
        private static CursorPhaseE _cursorPhase = CursorPhaseE.Free;
        private static bool _mouseAccess;
        private static bool _keysAccess;
        private static bool _skipUpdateFrame;
        private static bool _constructing;

        /// <summary>
        /// Loads the selection rectangle and the resize gizmo, allows the input and reads it every
        /// frame.
        /// </summary>
        public static void Init()
        {
            _drawRect = new WorkshopDrawRect();
            _drawRect.Init();
            _drawRect.HideDrawRect();
            _tileRect = new WorkshopDrawTileRect();
            _tileRect.Init();
            _tileRect.HideDrawRect();
            Reset();
            SetInputAccess(true, true);
            FrameCreator.AddNormal(UpdateInput);
        }

        public static void SetInputAccess(bool mouse, bool keys)
        {
            _mouseAccess = mouse;
            _keysAccess = keys;
        }

        public static bool GetInputAccessKeys()
        {
            return _keysAccess;
        }

        public static InputData GetInputData()
        {
            return _inputData;
        }

        /// <summary>
        /// The mouse in the level's world, through the main camera.
        /// </summary>
        public static Vector2 GetMousePosition()
        {
            return Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

        public static void SetCursorPhase(CursorPhaseE phase)
        {
            _cursorPhase = phase;
        }

        /// <summary>
        /// The next frame's input is not read, so a click that a window took does not also act on
        /// the level.
        /// </summary>
        public static void SkipUpdateFrame()
        {
            _skipUpdateFrame = true;
        }

        /// <summary>
        /// In the wall construct mode a drag draws a wall (WallConstructorController) until a right
        /// click leaves the mode.
        /// </summary>
        public static void EnterWallConstructMode(bool enter)
        {
            EnterConstructMode(enter, CursorPhaseE.WallConstruct);
            WallConstructorController.HideGizmo();
        }

        /// <summary>
        /// In the floor construct mode a drag draws a floor (FloorConstructController) until a
        /// right click leaves the mode.
        /// </summary>
        public static void EnterFloorConstructMode(bool enter)
        {
            EnterConstructMode(enter, CursorPhaseE.FloorConstruct);
            FloorConstructController.HideGizmo();
        }

        private static void EnterConstructMode(bool enter, CursorPhaseE phase)
        {
            if (enter)
            {
                DeleteItemDragCopy();
                WorkshopController.DeselectAll();
            }
            _constructing = false;
            _cursorPhase = enter ? phase : CursorPhaseE.Free;
        }

        /// <summary>
        /// The items follow the mouse, each at its drag offset, until a click places them.
        /// </summary>
        public static void DragNewObject(List<WorkshopEditItem> items)
        {
            _dragNewItems.AddRange(items.Where(e => e != null));
            _dragNewItems.ForEach(e => e.SetDragged(true));
            if (_dragNewItems.Count > 0)
                _cursorPhase = CursorPhaseE.DragNew;
        }

        /// <summary>
        /// Destroys the spawned or pasted items that still follow the mouse.
        /// </summary>
        public static void DeleteItemDragCopy()
        {
            _dragNewItems.Where(e => e.GetData().IsNewlyCreated).ToList().ForEach(WorkshopController.DestroyItem);
            _dragNewItems.Clear();
            if (_cursorPhase == CursorPhaseE.DragNew)
                _cursorPhase = CursorPhaseE.Free;
        }

        /// <summary>
        /// Back to hovering: drags, rectangles, resizes, construct modes and pending key commands
        /// are dropped.
        /// </summary>
        public static void Reset()
        {
            _cursorPhase = CursorPhaseE.Free;
            _constructing = false;
            _skipUpdateFrame = false;
            _drawRect.HideDrawRect();
            WorkshopTileCornerController.FinishDrag();
            WorkshopImpulseController.Clear();
        }

        public static void Destruct()
        {
            FrameCreator.RemoveNormal(UpdateInput);
            _dragNewItems.Clear();
            _drawRect.Destruct();
            _tileRect.Destruct();
            _drawRect = null;
            _tileRect = null;
            _cursorPhase = CursorPhaseE.Free;
            _skipUpdateFrame = false;
            WorkshopImpulseController.Clear();
        }

        private static void UpdateInput()
        {
            if (_skipUpdateFrame)
            {
                _skipUpdateFrame = false;
                return;
            }

            _inputData.CtrlHold = Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl);
            _inputData.ShiftHold = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);
            _inputData.LeftDown = Input.GetMouseButtonDown(0);
            _inputData.LeftHold = Input.GetMouseButton(0);
            _inputData.RightDown = Input.GetMouseButtonDown(1);

            if (_keysAccess && _cursorPhase == CursorPhaseE.Free)
                UpdateKeys();
            if (_mouseAccess)
                UpdateMouse(GetMousePosition());
        }

        /// <summary>
        /// Ctrl+A selects all, Ctrl+C copies the selection, Ctrl+V pastes it, Delete deletes the
        /// selection.
        /// </summary>
        private static void UpdateKeys()
        {
            if (_inputData.CtrlHold && Input.GetKeyDown(KeyCode.A))
                WorkshopImpulseController.AddImpulse(() =>
                {
                    WorkshopController.SelectAllItems();
                    SelectionChanged();
                });
            if (_inputData.CtrlHold && Input.GetKeyDown(KeyCode.C))
                WorkshopImpulseController.AddImpulse(() => WorkshopController.CopyToBuffer(GetSelectedItems()));
            if (_inputData.CtrlHold && Input.GetKeyDown(KeyCode.V))
                WorkshopImpulseController.AddImpulse(WorkshopController.PasteFromBuffer);
            if (Input.GetKeyDown(KeyCode.Delete))
                WorkshopImpulseController.AddImpulse(DeleteSelectedItems);
        }

        private static List<WorkshopEditItem> GetSelectedItems()
        {
            return WorkshopController.GetItemsList().Where(e => e.GetData().IsSelected).ToList();
        }

        /// <summary>
        /// As the context menu's Delete: the nodes leave the path creator before the items are
        /// destroyed.
        /// </summary>
        private static void DeleteSelectedItems()
        {
            var selected = GetSelectedItems();
            WindowsController.Instance.TrackCreatorWindow.DeleteWorkshopNode(selected.Where(e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NodeItem).ToList());
            selected.ForEach(WorkshopController.DestroyItem);
        }

        private static void UpdateMouse(Vector2 mouse)
        {
            if (_cursorPhase == CursorPhaseE.ContextMenu)
            {
                // The menu closes by its own buttons or by a click elsewhere; a right click opens
                // it again at once.
                var menuPhase = WindowsController.Instance.ContexMenuWindow.GetViewPhase();
                if (_inputData.LeftDown || _inputData.RightDown || menuPhase == Windows.WindowBase.ShowPhaseE.Hided)
                {
                    if (_inputData.LeftDown)
                        WindowsController.ShowContextMenu(mouse, null);
                    _cursorPhase = CursorPhaseE.Free;
                }
                if (!_inputData.RightDown)
                    return;
            }

            switch (_cursorPhase)
            {
                case CursorPhaseE.Free:
                    UpdateFree(mouse);
                    break;
                case CursorPhaseE.Drag:
                    MoveDraggedItems(mouse);
                    if (!_inputData.LeftHold)
                        PlaceDraggedItems();
                    break;
                case CursorPhaseE.DragNew:
                    MoveDraggedItems(mouse);
                    if (_inputData.LeftDown)
                    {
                        PlaceDraggedItems();
                        _dragNewItems.Clear();
                    }
                    break;
                case CursorPhaseE.DrawRect:
                    if (_inputData.LeftHold)
                    {
                        _drawRect.ShowDrawRect(_inputData.ShiftHold);
                        _drawRect.UpdateSelectionRay();
                    }
                    else
                    {
                        // Shift takes the items in the rectangle out of the selection.
                        _drawRect.FinishDrawingAction(_inputData.ShiftHold);
                        SelectionChanged();
                        _cursorPhase = CursorPhaseE.Free;
                    }
                    break;
                case CursorPhaseE.TileResize:
                    if (_inputData.LeftHold)
                    {
                        WorkshopTileCornerController.Drag(mouse);
                    }
                    else
                    {
                        WorkshopTileCornerController.FinishDrag();
                        _cursorPhase = CursorPhaseE.Free;
                    }
                    break;
                case CursorPhaseE.WallConstruct:
                    UpdateConstruct(mouse, WallConstructorController.UpdateDrawing,
                        e => WallConstructorController.FinishDrawing(e), EnterWallConstructMode);
                    break;
                case CursorPhaseE.FloorConstruct:
                    UpdateConstruct(mouse, FloorConstructController.UpdateDrawing,
                        e => FloorConstructController.FinishDrawing(e), EnterFloorConstructMode);
                    break;
            }
        }

        /// <summary>
        /// Hovers the front item under the mouse and shows the resize gizmo of a single selected
        /// tiled item. A right click opens the context menu; a left press on a resize handle
        /// resizes, on an item selects it (Ctrl adds it, Shift takes it out, a double click takes
        /// the items alike) and drags the selection, and elsewhere starts a selection rectangle.
        /// </summary>
        private static void UpdateFree(Vector2 mouse)
        {
            _tileRect.UpdatesizeToItems();
            WorkshopTileCornerController.UpdateHighlight(mouse);
            _drawRect.SetPosition(mouse);
            _drawRect.UpdateSelectionRay();
            var hovered = WorkshopController.GetItemsList().FirstOrDefault(e => e.GetData().IsHovered);

            if (_inputData.RightDown)
            {
                WindowsController.ShowContextMenu(mouse, hovered);
                if (hovered != null)
                    _cursorPhase = CursorPhaseE.ContextMenu;
                return;
            }

            if (!_inputData.LeftDown)
                return;

            // A context menu left open after one of its buttons closes on the next click.
            var menuPhase = WindowsController.Instance.ContexMenuWindow.GetViewPhase();
            if (menuPhase == Windows.WindowBase.ShowPhaseE.ShowIn || menuPhase == Windows.WindowBase.ShowPhaseE.Showed)
                WindowsController.ShowContextMenu(mouse, null);

            if (WorkshopTileCornerController.StartDrag())
            {
                _cursorPhase = CursorPhaseE.TileResize;
                return;
            }

            if (hovered == null)
            {
                _drawRect.SetStartDrawingPoint(mouse);
                _cursorPhase = CursorPhaseE.DrawRect;
                return;
            }

            WorkshopController.ProcessDoubleClick(hovered, _inputData.ShiftHold);
            if (_inputData.ShiftHold)
            {
                hovered.SetSelected(false);
                SelectionChanged();
                return;
            }
            if (_inputData.CtrlHold)
            {
                hovered.SetSelected(true);
            }
            else if (!hovered.GetData().IsSelected)
            {
                WorkshopController.DeselectAll();
                hovered.SetSelected(true);
            }
            SelectionChanged();

            GetSelectedItems().ForEach(e =>
            {
                e.SetOffsetPos(mouse - (Vector2)e.Clip.transform.position);
                e.SetDragged(true);
            });
            _cursorPhase = CursorPhaseE.Drag;
        }

        /// <summary>
        /// The path creator's node list follows the selected nodes.
        /// </summary>
        private static void SelectionChanged()
        {
            WindowsController.Instance.TrackCreatorWindow.UpdateSelectedNodes();
        }

        private static void MoveDraggedItems(Vector2 mouse)
        {
            WorkshopController.GetItemsList().Where(e => e.GetData().IsDragged).ToList().ForEach(e =>
            {
                var position = mouse - e.GetData().DragOffset;
                e.Clip.transform.position = new Vector3(position.x, position.y, e.Clip.transform.position.z);
            });
        }

        /// <summary>
        /// The dragged items stay where they are; new ones are placed.
        /// </summary>
        private static void PlaceDraggedItems()
        {
            WorkshopController.GetItemsList().Where(e => e.GetData().IsDragged).ToList().ForEach(e =>
            {
                e.SetDragged(false);
                e.GetData().IsNewlyCreated = false;
                e.GetData().UpdateSpawnerData();
            });
            _cursorPhase = CursorPhaseE.Free;
        }

        /// <summary>
        /// A press starts drawing, a drag shows the construction, the release places it; a right
        /// click leaves the mode.
        /// </summary>
        private static void UpdateConstruct(Vector2 mouse, System.Action<Vector2> update,
            System.Action<Vector2> finish, System.Action<bool> enterMode)
        {
            if (_inputData.RightDown)
            {
                enterMode(false);
                return;
            }
            if (_inputData.LeftDown)
            {
                ConstructorController.StartPoint = mouse;
                update(mouse);
                _constructing = true;
            }
            else if (_constructing && _inputData.LeftHold)
            {
                update(mouse);
            }
            else if (_constructing)
            {
                finish(mouse);
                _constructing = false;
            }
        }
    }
}
