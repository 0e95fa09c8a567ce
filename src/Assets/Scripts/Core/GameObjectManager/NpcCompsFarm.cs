using Assets.Scripts.Core.ParticlesSystem;
using UnityEngine;

namespace Assets.Scripts.Core.GameObjectManager
{
    /// <summary>
    /// Scene component holding the prefabs NPC effects are made from.
    /// </summary>
    public class NpcCompsFarm : MonoBehaviour
    {
        public static NpcCompsFarm Instance;

        public ZennerelEmitter BulltetCollisionEmmiter;

        private void Awake()
        {
            Instance = this;
        }
    }
}
