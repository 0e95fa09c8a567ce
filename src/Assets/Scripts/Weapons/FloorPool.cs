/*
 * Runs a floor pool that builds its weapon from the descriptor's DamageType and applies it once
 * around the clip after a 15 timer. After a further 500 it removes itself. Removal plays the
 * animator's "Hide" clip and deactivates the object once that animation completes. If there is no
 * animator or no such clip, the object is deactivated at once.
 */
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Weapons
{
    public class FloorPool : WeaponInstBase
    {
        public override void Create(NpcBase npc, WeaponInstDescriptior inst)
        {
            base.Create(npc, inst);
            WeaponDamage = new Weapon(instData.DamageType, new Vector2());
            AddTimer(15, LaunchDamage);
        }

        private void LaunchDamage()
        {
            DamageController.PlayDamageInPosition(Clip.transform.position, WeaponDamage, null);
            AddTimer(500, RemoveTrap, true);
        }

        public override void CollisionImpulse(Collision collision)
        {
            Debug.Log(1);
        }

        private void RemoveTrap()
        {
            DeleteTimers();
            var anim = Clip.gameObject.GetComponent<tk2dSpriteAnimator>();
            if (anim != null && anim.GetClipByName("Hide") != null)
            {
                anim.Play("Hide");
                anim.AnimationCompleted = (a, b) =>
                {
                    Clip.SetActive(false);
                };
            }
            else
            {
                Clip.SetActive(false);
            }
        }
    }
}
