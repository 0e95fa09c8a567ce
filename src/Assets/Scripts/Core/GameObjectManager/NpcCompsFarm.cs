using Assets.Scripts.Core.ParticlesSystem;
using UnityEngine;

namespace Assets.Scripts.Core.GameObjectManager
{
    /// <summary>
    /// Scene component holding the prefabs NPC effects are made from. A level scene holds it as
    /// the prefab Stuff/NpcCompsFarm, whose fields point at the emitter prefabs under Emitters/
    /// and at the point coin's prefab.
    /// </summary>
    public class NpcCompsFarm : MonoBehaviour
    {
        public static NpcCompsFarm Instance;

        /// <summary>
        /// The impact burst where a shotgun pellet hits an NPC: a copy is made for each hit, and it
        /// removes itself once it stops; its particles live out their life.
        /// </summary>
        public ZennerelEmitter BulltetCollisionEmmiter;

        /// <summary>
        /// The burst of blood over a victim (NpcBase.StartBloodSmashEmmiter).
        /// </summary>
        public ZennerelEmitter BloodSmashEmmiter;

        /// <summary>
        /// The drops of blood a victim leaves where it lies (NpcBase.ShowBloodTraceEmm).
        /// </summary>
        public ZennerelEmitter BloodTraceEmmiter;

        /// <summary>
        /// A point coin of the level (TwitchPointCoinController): its child "Label" shows the code
        /// viewers type to pick it.
        /// </summary>
        public GameObject tsPointCoin;

        private void Awake()
        {
            Instance = this;
        }
    }
}
