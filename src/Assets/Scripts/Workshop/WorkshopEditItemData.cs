using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.SceneObjects;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The editor data of a placed object: its kind, selection state and the spawner or target it stands for.
    /// </summary>
    public class WorkshopEditItemData
    {
        public enum OnCompleteTracksE
        {
            Nothing,
            Repeat,
            Default
        }

        public ScrollItemBase.ItemTypeE ItemType;
        public bool IsSelected;
        public bool IsHovered;
        public bool IsDragged;

        /// <summary>
        /// Set while a spawned or pasted object still follows the mouse, until it is placed.
        /// </summary>
        public bool IsNewlyCreated;

        /// <summary>
        /// Where the object stays from the mouse while it is dragged: its place is the mouse
        /// position less this offset.
        /// </summary>
        public Vector2 DragOffset;

        /// <summary>
        /// Frame of the last click on the object; 0 when it was never clicked.
        /// </summary>
        public int LastClickedDelta;

        public TargetMono TargetMonoRef;
        public SpawnerNpc NpcSpawnerRef;
        public UObjectBase UobjRef;

        /// <summary>
        /// True when the object is a usable object whose sprite is of that kind (a tiled wall or
        /// floor for Tiled), so it can be resized.
        /// </summary>
        public bool IsConstructable(UObjectContructorData.SpriteBaseTypeE type)
        {
            if (UobjRef == null || UobjRef.Face == null)
                return false;
            return type == UObjectContructorData.SpriteBaseTypeE.Tiled && UobjRef.Face is tk2dTiledSprite;
        }

        /// <summary>
        /// Writes the place of a node into the target data it is saved and created from, after it
        /// was placed or moved.
        /// </summary>
        public void UpdateSpawnerData()
        {
            if (TargetMonoRef != null)
                TargetMonoRef.GetTargetSpawnerData().Position = TargetMonoRef.transform.position;
        }
    }
}
