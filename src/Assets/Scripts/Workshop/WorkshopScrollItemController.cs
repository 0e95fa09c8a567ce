using System.Linq;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Workshop.WallsManager;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Sets up palette entries from the components of their prefabs.
    /// </summary>
    public static class WorkshopScrollItemController
    {
        /// <summary>
        /// Bookmarks of the traps tab: their object spawners place usable objects (the Traps layer).
        /// </summary>
        private static readonly WorkshopSelectorObject.TypeGroupE[] _trapGroups =
        {
            WorkshopSelectorObject.TypeGroupE.Active, WorkshopSelectorObject.TypeGroupE.Timing,
            WorkshopSelectorObject.TypeGroupE.HideBody, WorkshopSelectorObject.TypeGroupE.Damage,
            WorkshopSelectorObject.TypeGroupE.Items
        };

        /// <summary>
        /// Reads the components of the entry's container into the entry and sets its type from
        /// them: a wall, a background, an NPC spawner or a node; an object spawner places a floor
        /// under the Floor bookmark, a usable object under a traps bookmark and a decoration
        /// otherwise.
        /// </summary>
        public static void UpdateScrollItemToType(ScrollItemBase item)
        {
            var container = item.ItemContainer;
            item.WallComp = container.GetComponent<WallItemConstructor>();
            item.BackgroundComp = container.GetComponent<WorkshopBackgroundMono>();
            item.SpawnerNpcComp = container.GetComponent<SpawnerNpc>();
            item.SpawnerTarget = container.GetComponent<SpawnerTarget>();
            item.SpawnerObjComp = container.GetComponent<SpawnerObject>();

            var groups = item.GetBookmarksList();
            if (item.WallComp != null)
                item.SetType(ScrollItemBase.ItemTypeE.WallItem);
            else if (item.BackgroundComp != null)
                item.SetType(ScrollItemBase.ItemTypeE.BackgroundItem);
            else if (item.SpawnerNpcComp != null)
                item.SetType(ScrollItemBase.ItemTypeE.NpcSpawnerItem);
            else if (item.SpawnerTarget != null)
                item.SetType(ScrollItemBase.ItemTypeE.NodeItem);
            else if (item.SpawnerObjComp != null && groups.Contains(WorkshopSelectorObject.TypeGroupE.Floor))
                item.SetType(ScrollItemBase.ItemTypeE.FloorItem);
            else if (item.SpawnerObjComp != null && groups.Any(e => _trapGroups.Contains(e)))
                item.SetType(ScrollItemBase.ItemTypeE.UsableObjectItem);
        }
    }
}
