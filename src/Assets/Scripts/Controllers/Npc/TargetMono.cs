using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// A navigation target (node) NPCs walk to. Its name is its label; a teleport node also has
    /// the place an NPC reaching it jumps to.
    /// </summary>
    public class TargetMono : MonoBehaviour
    {
        public int targetMonoId;

        /// <summary>
        /// Where an NPC that reaches this node jumps to; null for a plain target.
        /// </summary>
        public Transform TeleportDestination;

        private bool _masked;
        private TargetSpawnerData _spawnerData;

        /// <summary>
        /// The area the target stands in.
        /// </summary>
        public AreaManager.Areas Location
        {
            get { return AreaManager.GetObjectArea(transform.position); }
        }

        /// <summary>
        /// A locked target is kept for one NPC (a private target, or a node under an object) and
        /// is not handed out to others.
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// The NPC heading for the target or standing at it; null while the target is free.
        /// </summary>
        public NpcBase CurrentNpc { get; set; }

        public bool IsBusy
        {
            get { return CurrentNpc != null; }
        }

        /// <summary>
        /// A masked target (for example one under an object's "Used" boxes) is never chosen.
        /// </summary>
        public bool IsMasked()
        {
            return _masked;
        }

        public void Masked(bool masked)
        {
            _masked = masked;
        }

        /// <summary>
        /// The editor overlay of a workshop node; null for a target made without it.
        /// </summary>
        public WsTargetLayer WsTargetLayer { get; set; }

        /// <summary>
        /// The data the target was created from by TargetController.CreateTarget.
        /// </summary>
        public TargetSpawnerData GetTargetSpawnerData()
        {
            return _spawnerData;
        }

        /// <summary>
        /// Places the target and locks it as its data says, and keeps the data.
        /// </summary>
        public void Init(TargetSpawnerData data)
        {
            _spawnerData = data;
            transform.position = data.Position;
            Locked = data.Locked;
        }
    }
}
