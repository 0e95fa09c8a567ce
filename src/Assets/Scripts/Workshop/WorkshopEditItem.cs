using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.SceneObjects;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// One object placed in the level being edited: its clip and its editor data.
    /// </summary>
    public class WorkshopEditItem
    {
        public GameObject Clip;

        private readonly WorkshopEditItemData _data = new WorkshopEditItemData();
        private readonly ScrollItemBase _source;
        private bool _isVisible = true;
        private bool _isLocked;
        private int _depth;

        /// <summary>
        /// The item of a clip spawned by the palette entry source: its type is the entry's, and it
        /// starts shown and locked as its layer is.
        /// </summary>
        public WorkshopEditItem(GameObject clip, ScrollItemBase source)
        {
            Clip = clip;
            _source = source;
            _data.ItemType = source.GetItemType();
            _data.UobjRef = clip.GetComponent<UObjectBase>();
            _data.TargetMonoRef = clip.GetComponent<TargetMono>();
            _data.NpcSpawnerRef = clip.GetComponent<SpawnerNpc>();
            SetVisible(LayersController.IsItemVisible(this));
            SetLocked(LayersController.IsItemLocked(this));
        }

        public WorkshopEditItemData GetData()
        {
            return _data;
        }

        /// <summary>
        /// The palette entry the item was spawned from.
        /// </summary>
        public ScrollItemBase GetSource()
        {
            return _source;
        }

        /// <summary>
        /// The selected items are shown in the frame gizmo.
        /// </summary>
        public void SetSelected(bool selected)
        {
            _data.IsSelected = selected;
            if (selected)
                WorkshopSceneItemController.AddItemToFrame(this);
            else
                WorkshopSceneItemController.RemoveItemFromFrame(this);
        }

        public void SetHovered(bool hovered)
        {
            _data.IsHovered = hovered;
        }

        public void SetDragged(bool dragged)
        {
            _data.IsDragged = dragged;
        }

        public bool IsVisible()
        {
            return _isVisible;
        }

        public bool IsLocked()
        {
            return _isLocked;
        }

        /// <summary>
        /// Shows or hides every renderer of the clip; a hidden item is no longer selected or hovered.
        /// </summary>
        public void SetVisible(bool visible)
        {
            _isVisible = visible;
            foreach (var renderer in Clip.GetComponentsInChildren<Renderer>(true))
                renderer.enabled = visible;
            if (!visible)
                ResetToDefault();
        }

        /// <summary>
        /// A locked item stays in place and can no longer be selected.
        /// </summary>
        public void SetLocked(bool locked)
        {
            _isLocked = locked;
            if (locked)
                ResetToDefault();
        }

        /// <summary>
        /// Drops the selection, hover and drag of the item.
        /// </summary>
        public void ResetToDefault()
        {
            SetDragged(false);
            SetSelected(false);
            SetHovered(false);
        }

        /// <summary>
        /// Mirrors the clip left to right.
        /// </summary>
        public void FlipItem()
        {
            var scale = Clip.transform.localScale;
            Clip.transform.localScale = new Vector3(-scale.x, scale.y, scale.z);
        }

        /// <summary>
        /// Moves the item delta steps towards the back (a negative delta brings it forward) and
        /// puts the clip at the z of its depth; 0 only applies the depth.
        /// </summary>
        public void ChangeDepth(int delta = 0)
        {
            _depth += delta;
            Clip.SetZ(_depth, true);
        }

        public int GetDepth()
        {
            return _depth;
        }

        /// <summary>
        /// The offset the item keeps from the mouse while it is dragged.
        /// </summary>
        public void SetOffsetPos(Vector3 offset)
        {
            _data.DragOffset = offset;
        }

        /// <summary>
        /// The object whose renderer shows the item: the first renderer of the clip; null when it
        /// has none.
        /// </summary>
        public GameObject GetRendererObject()
        {
            var renderer = Clip.GetComponentInChildren<Renderer>(true);
            return renderer == null ? null : renderer.gameObject;
        }

        /// <summary>
        /// Unregisters the node or usable object the item stands for and destroys its clip.
        /// </summary>
        public void Destruct()
        {
            WorkshopSceneItemController.RemoveItemFromFrame(this);
            if (_data.TargetMonoRef != null)
                TargetController.RemoveTarget(Clip);
            if (_data.UobjRef != null)
                UObjectsController.DestructUObject(_data.UobjRef);
            Object.Destroy(Clip);
        }
    }
}
