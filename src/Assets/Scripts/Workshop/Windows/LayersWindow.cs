/*
 * Tracks a visibility flag and a lock flag for each layer of workshop edit items, and builds the
 * layers window whose rows change those flags. LayersController holds one Layer record per layer
 * after Init, maps each item type to a layer, and finds a layer's items by filtering
 * WorkshopController's item list on every call. When clicked, a LayerBookmarkBase row reads its
 * show or lock toggle, applies that value to every matching item, then stores it in the controller
 * so IsItemVisible, IsItemLocked and ResetAllLayers reuse it later. LayersWindow builds five rows
 * from a prefab, and PanelBase supplies the shared button bookkeeping, show and hide callbacks,
 * and teardown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.View;
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows
{
    /// <summary>
    /// One row of the layers window, bound to a single layer; the constructor wires the "Show" and
    /// "Lock" child buttons, the "Label" text, and the UIToggle components found on the same
    /// GameObjects as those buttons.
    /// </summary>
    public class LayerBookmarkBase : PanelBase
    {
        private ButtonBase _showLayerButton;
        private ButtonBase _lockLayerButton;

        /// <summary>
        /// Fixed at construction; both actions filter items and update controller state by this
        /// layer.
        /// </summary>
        private LayersController.LayerE _currLayer;

        private UIToggle _showLayerToggle;
        private UIToggle _lockLayerToggle;
        private NGUITextLabel _label;

        public LayerBookmarkBase(GameObject clip, WindowBase window, LayersController.LayerE layer) : base(clip, window)
        {
            _showLayerButton =
                AddButton(
                    GOManager.GetChildByName(clip, "Show").GetComponent<UIButton>(),
                    ShowLayersAction);

            _lockLayerButton =
                AddButton(
                    GOManager.GetChildByName(clip, "Lock").GetComponent<UIButton>(),
                    LockLayersAction);

            _label = new NGUITextLabel(GOManager.GetChildByName(clip, "Label"), false);

            // The toggles are read when a button is clicked, so their state at that moment is the
            // value each action applies.
            _showLayerToggle = _showLayerButton.GetButtonComp().gameObject.GetComponent<UIToggle>();
            _lockLayerToggle = _lockLayerButton.GetButtonComp().gameObject.GetComponent<UIToggle>();

            _currLayer = layer;
        }

        /// <summary>
        /// Applies the toggle's current value to every item now in this layer, then records it in
        /// the controller so that later IsItemVisible checks and ResetAllLayers agree with what the
        /// items show.
        /// </summary>
        private void ShowLayersAction()
        {
            LayersController.GetListbyType(_currLayer).ForEach(e => e.SetVisible(_showLayerToggle.value));
            LayersController.SetLayerVisibility(_currLayer, _showLayerToggle.value);
        }

        public void SetLable(string text)
        {
            _label.SetText(text);
        }

        /// <summary>
        /// Same order as ShowLayersAction, for the lock flag: items first, then stored state.
        /// </summary>
        private void LockLayersAction()
        {
            LayersController.GetListbyType(_currLayer).ForEach(e => e.SetLocked(_lockLayerToggle.value));
            LayersController.SetLayerLock(_currLayer, _lockLayerToggle.value);
        }
    }

    
    /// <summary>
    /// Mutable state for one layer, kept in LayersController's list; ResetAllLayers reapplies these
    /// flags to items.
    /// </summary>
    internal class Layer
    {
        public LayersController.LayerE LayerType;
        public bool IsVisible;
        public bool IsLocked;

        public Layer(LayersController.LayerE layerType, bool isVisible, bool isLocked)
        {
            LayerType = layerType;
            IsVisible = isVisible;
            IsLocked = isLocked;
        }
    }

    public static class LayersController
    {
        /// <summary>
        /// Init creates no Layer record for No, so passing No to the lookups below makes First
        /// throw.
        /// </summary>
        public enum LayerE
        {
            No,
            Walls,
            Nodes,
            People,
            Furniture,
            Traps
        }

        /// <summary>
        /// Static, so one set of layer flags is shared by all windows; the list is empty until Init
        /// runs, and lookups before that throw InvalidOperationException from First.
        /// </summary>
        private static List<Layer> _layersList = new List<Layer>();

        /// <summary>
        /// Appends one visible, unlocked record for each layer except No, without clearing first;
        /// Destruct empties the list, so pairing the two keeps one record per layer.
        /// </summary>
        public static void Init()
        {
            _layersList.Add(new Layer(LayerE.Furniture, true, false));
            _layersList.Add(new Layer(LayerE.Nodes, true, false));
            _layersList.Add(new Layer(LayerE.People, true, false));
            _layersList.Add(new Layer(LayerE.Walls, true, false));
            _layersList.Add(new Layer(LayerE.Traps, true, false));
        }

        /// <summary>
        /// Pushes each layer's stored flags onto all items of that layer; GetListbyType rescans the
        /// whole item list for each layer, so this takes five full scans.
        /// </summary>
        public static void ResetAllLayers()
        {
            _layersList.ForEach(e =>
            {
                GetListbyType(e.LayerType).ForEach(item =>
                {
                    item.SetVisible(e.IsVisible);
                    item.SetLocked(e.IsLocked);
                });
            });
        }

        /// <summary>
        /// Changes only the stored flag, not the items; LayerBookmarkBase updates the items itself
        /// before calling this.
        /// </summary>
        public static void SetLayerVisibility(LayerE layerType, bool state)
        {
            _layersList.First(e => e.LayerType == layerType).IsVisible = state;
        }

        public static void SetLayerLock(LayerE layerType, bool state)
        {
            _layersList.First(e => e.LayerType == layerType).IsLocked = state;
        }

        public static bool IsItemVisible(WorkshopEditItem item)
        {
            // Resolves the item's layer from its item type, then returns that layer's stored flag
            // rather than any state held on the item.
            return _layersList.First(e => e.LayerType == GetLayerByItemType(item.GetData().ItemType)).IsVisible;
        }

        public static bool IsItemLocked(WorkshopEditItem item)
        {
            return _layersList.First(e => e.LayerType == GetLayerByItemType(item.GetData().ItemType)).IsLocked;
        }

        /// <summary>
        /// Wall and floor items share the Walls layer; any type not matched below is treated as
        /// Furniture.
        /// </summary>
        public static LayerE GetLayerByItemType(ScrollItemBase.ItemTypeE itemType)
        {
            if (itemType == ScrollItemBase.ItemTypeE.WallItem ||
                itemType == ScrollItemBase.ItemTypeE.FloorItem)
            {
                return LayerE.Walls;
            }

            if (itemType == ScrollItemBase.ItemTypeE.DecorationsItem)
            {
                return LayerE.Furniture;
            }

            if (itemType == ScrollItemBase.ItemTypeE.NodeItem)
            {
                return LayerE.Nodes;
            }

            if (itemType == ScrollItemBase.ItemTypeE.NpcSpawnerItem)
            {
                return LayerE.People;
            }

            if (itemType == ScrollItemBase.ItemTypeE.UsableObjectItem)
            {
                return LayerE.Traps;
            }

            // Fallback: a type other than the six named ones is shown, hidden and locked together
            // with Furniture.
            return LayerE.Furniture;
        }

        public static List<WorkshopEditItem> GetListbyType(LayerE layer)
        {
            // Builds a new list from WorkshopController's items on each call, so nothing is cached
            // and callers can iterate the result while the source list changes.
            return WorkshopController.GetItemsList().Where(e => GetLayerByItemType(e.GetData().ItemType) == layer)
                .ToList();
        }

        /// <summary>
        /// Clears all stored state; Init must run again before any lookup.
        /// </summary>
        public static void Destruct()
        {
            _layersList.Clear();
        }
    }
    /// <summary>
    /// Floating window holding one LayerBookmarkBase row per layer; each row registers itself with
    /// this window through the PanelBase constructor.
    /// </summary>
    public class LayersWindow : WindowBase
    {
        private ButtonBase _collapseButton;

        private LayerBookmarkBase _wallsPanel;
        private LayerBookmarkBase _nodesPanel;
        private LayerBookmarkBase _peoplePanel;
        private LayerBookmarkBase _furniturePanel;
        private LayerBookmarkBase _trapsPanel;

        public WindowBase Init(WindowsController.WindowTidE windowtid)
        {
            // Instantiates the LayersWindow prefab under the workshop UI root and takes its
            // UIPanel; DragContent is read only after base.Init.
            var clip = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/LayersWindow"))
                .GetComponent<UIPanel>();
            base.Init(clip, windowtid);

            _collapseButton =
                AddButton(
                    GOManager.GetChildByName(DragContent.gameObject, "MainButton").GetComponent<UIButton>(),
                    CollapseAction);

            // Each row is found by child name under ButtonsPanel, so the prefab's child names must
            // match these strings.
            var buttonsPanel = GOManager.GetChildByName(DragContent.gameObject, "ButtonsPanel");

            _wallsPanel = new LayerBookmarkBase(GOManager.GetChildByName(buttonsPanel.gameObject, "Walls"),
                this, LayersController.LayerE.Walls);
            // The Walls row label joins two translated words because that layer also holds floor
            // items.
            _wallsPanel.SetLable(Lang.Transl("Walls") + "&" + Lang.Transl("Floor"));

            _nodesPanel = new LayerBookmarkBase(GOManager.GetChildByName(buttonsPanel.gameObject, "Nodes"),
                this, LayersController.LayerE.Nodes);
            _nodesPanel.SetLable(Lang.Transl("Nodes"));

            _peoplePanel = new LayerBookmarkBase(GOManager.GetChildByName(buttonsPanel.gameObject, "People"),
                this, LayersController.LayerE.People);
            _peoplePanel.SetLable(Lang.Transl("People"));

            _furniturePanel = new LayerBookmarkBase(GOManager.GetChildByName(buttonsPanel.gameObject, "Furniture"),
                this, LayersController.LayerE.Furniture);
            _furniturePanel.SetLable(Lang.Transl("Furniture"));

            _trapsPanel = new LayerBookmarkBase(GOManager.GetChildByName(buttonsPanel.gameObject, "Traps"),
                this, LayersController.LayerE.Traps);
            _trapsPanel.SetLable(Lang.Transl("Traps"));

            SetPosition(new Vector3(-565, -200, -100));

            return this;
        }

        /// <summary>
        /// Hides through WindowsController by window id, not through HideOutWindow on this
        /// instance.
        /// </summary>
        public void CollapseAction()
        {
            WindowsController.HideWindow(WindowsController.WindowTidE.LayersWindow);
        }
    }

    /// <summary>
    /// Base for sub-panels inside a WindowBase: it owns the buttons made through AddButton, keeps a
    /// single show callback and a single hide callback, and destroys its clip on Destruct.
    /// </summary>
    public class PanelBase
    {
        protected bool IsLocked;
        protected GameObject Clip;

        protected Action OnShowAction;
        protected Action OnHideAction;

        private List<ButtonBase> _buttonsList = new List<ButtonBase>();
        private List<PanelBase> _panelsList = new List<PanelBase>();

        private bool _isInit = false;

        /// <summary>
        /// Needs a non-null clip and window; otherwise it returns before storing the clip or
        /// registering with the window.
        /// </summary>
        public PanelBase(GameObject clip, WindowBase window)
        {
            if (clip == null || window == null)
            {
                _isInit = false;
                return;
            }

            Clip = clip;
            IsLocked = false;
            window.AddPanel(this);
            _isInit = true;
        }

        /// <summary>
        /// Returns null when the UIButton is missing, so callers that chain GetButtonComp need the
        /// named child to exist.
        /// </summary>
        public virtual ButtonBase AddButton(UIButton button, Action act)
        {
            if (button == null)
                return null;

            ButtonBase newButton = new ButtonBase();
            newButton.Init(button, act);
            _buttonsList.Add(newButton);

            return newButton;
        }

        public virtual void ShowPanel()
        {
            Clip.SetActive(true);
            if (OnShowAction != null)
            {
                OnShowAction();
            }
        }

        public virtual void HidePanel()
        {
            Clip.SetActive(false);
            if (OnHideAction != null)
            {
                OnHideAction();
            }
        }

        /// <summary>
        /// Keeps only the latest non-null callback; null is ignored, so a callback can be replaced
        /// but not cleared.
        /// </summary>
        public virtual void OnShow(Action act)
        {
            if (act != null)
            {
                OnShowAction = act;
            }
        }

        public virtual void OnHide(Action act)
        {
            if (act != null)
            {
                OnHideAction = act;
            }
        }

        #region BaseDestructor

        /// <summary>
        /// Destructs child panels and buttons before destroying the clip GameObject, then drops the
        /// reference, so the panel cannot be shown again.
        /// </summary>
        public virtual void Destruct()
        {
            _panelsList.ForEach(e => e.Destruct());
            _buttonsList.ForEach(e => e.Destruct());

            _panelsList.Clear();
            _buttonsList.Clear();

            if (Clip.gameObject != null)
                UnityEngine.Object.Destroy(Clip.gameObject);
            Clip = null;

            _isInit = false;
        }
        #endregion
    }
}
