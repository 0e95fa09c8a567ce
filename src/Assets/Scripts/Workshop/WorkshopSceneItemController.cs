using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Item;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The placed objects of the edited level: framing and cloning them.
    /// </summary>
    public static class WorkshopSceneItemController
    {
        public static void AddItemToFrame(WorkshopEditItem item)
        {
            WorkshopController.Instance.ObjFrameGizmo.AddItem(item);
        }

        public static void RemoveItemFromFrame(WorkshopEditItem item)
        {
            WorkshopController.Instance.ObjFrameGizmo.RemoveItem(item);
        }

        public static void ClearFrameItem()
        {
            WorkshopController.Instance.ObjFrameGizmo.Hide();
        }

        public static void ClearFrameItemInstant()
        {
            WorkshopController.Instance.ObjFrameGizmo.HideInstant();
        }

        /// <summary>
        /// A new object of the same kind, made as the palette makes it (a node, a usable object with
        /// its game type and construction, an NPC spawner with its steps), in the same place, flip
        /// and depth, under the editor root of its kind. A copy for the buffer (isCopying) is not
        /// new; a pasted one is, until it is placed. Null for an item that stands for none of them.
        /// </summary>
        public static WorkshopEditItem CloneWorkshopEditItem(WorkshopEditItem item, bool isCopying)
        {
            var data = item.GetData();
            GameObject clip;
            GameObject root;
            if (data.TargetMonoRef != null)
            {
                var src = data.TargetMonoRef;
                var srcData = src.GetTargetSpawnerData();
                var target = TargetController.CreateTarget(new TargetSpawnerData { Position = src.transform.position, Locked = srcData.Locked, GameType = srcData.GameType },
                    src.WsTargetLayer != null);
                // A node's name is its spawner's name followed by its id, as SpawnerTarget names it.
                var id = src.targetMonoId.ToString();
                target.name = (src.name.EndsWith(id) ? src.name.Substring(0, src.name.Length - id.Length) : src.name) + target.targetMonoId;
                clip = target.gameObject;
                root = WorkshopController.Instance.NodesRoot;
            }
            else if (data.UobjRef != null)
            {
                var src = data.UobjRef;
                var uobj = UObjectsController.CreateUObj(src.Clip.transform.position, null, src.Clip.name, src.aiType, ItemTemplate.ItemTidE.no,
                    ItemTemplate.ItemTidE.no, null, true, 0f, null);
                var srcConstruct = src.GetSpawnerData().ConstuctData;
                uobj.GetSpawnerData().GameType = src.GetSpawnerData().GameType;
                uobj.GetSpawnerData().ConstuctData = new UObjectContructorData
                {
                    Dimensions = srcConstruct.Dimensions,
                    FlipX = srcConstruct.FlipX,
                    FlipY = srcConstruct.FlipY,
                    IsWall = srcConstruct.IsWall,
                    WallDirection = srcConstruct.WallDirection,
                    Anchor = srcConstruct.Anchor
                };
                if (data.IsConstructable(UObjectContructorData.SpriteBaseTypeE.Tiled))
                    ConstructorController.ApplyData(uobj.Clip, uobj.GetSpawnerData().ConstuctData);
                clip = uobj.Clip;
                root = WorkshopController.Instance.ObjectRoot;
            }
            else if (data.NpcSpawnerRef != null)
            {
                var src = data.NpcSpawnerRef;
                var spawner = SpawnerController.CreateNpcSpawner(SpawnerConverterController.ConvertSpawnerNpc(src));
                spawner.ShowWsLayer(true);
                spawner.SetTrackIdList(src.GetTrackIdList());
                spawner.SetOncompleteTrack(src.OnCompleteTracks);
                clip = spawner.gameObject;
                root = WorkshopController.Instance.NpcRoot;
            }
            else
            {
                return null;
            }

            root.SetParent(clip);
            clip.transform.position = item.Clip.transform.position;
            clip.transform.localScale = item.Clip.transform.localScale;
            var clone = new WorkshopEditItem(clip, item.GetSource());
            clone.ChangeDepth(item.GetDepth());
            clone.GetData().IsNewlyCreated = !isCopying;
            return clone;
        }
    }
}
