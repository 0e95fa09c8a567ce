using System;
using Assets.Scripts.Controllers.Npc;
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
        public bool IsNewlyCreated;
        public Vector2 DragOffset;

        /// <summary>
        /// Frame of the last click on the object; 0 when it was never clicked.
        /// </summary>
        public int LastClickedDelta;

        public TargetMono TargetMonoRef;
        public SpawnerNpc NpcSpawnerRef;
        public UObjectBase UobjRef;

        public void UpdateSpawnerData()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
