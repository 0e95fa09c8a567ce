using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// What a target is created from: its position, lock and game type.
    /// </summary>
    public class TargetSpawnerData
    {
        public Vector2 Position;
        public bool Locked;
        public string GameType;
    }
}
