using Assets.Scripts.Controllers.Npc;
using UnityEngine;

namespace Assets.Scripts.Workshop.WallsManager
{
    /// <summary>
    /// A wall palette entry: its shape and the spawners of its horizontal and vertical pieces.
    /// </summary>
    public class WallItemConstructor : MonoBehaviour
    {
        public WallItemData WallData = new WallItemData();
        public SpawnerObject Horizotnal;
        public SpawnerObject Vertical;
    }
}
