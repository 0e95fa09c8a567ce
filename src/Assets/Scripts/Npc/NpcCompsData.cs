using UnityEngine;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The parts of an NPC's clip: the clip itself, its sprite, colliders and animator.
    /// </summary>
    public class NpcCompsData
    {
        public GameObject Clip;
        public tk2dSprite Face;
        public CharacterController CharController;
        public BoxCollider BoxColliders;
        public tk2dSpriteAnimator AnimatorComp;
    }
}
