/*
 * Throws a boss grenade in a random direction and explodes it. Create needs a Rigidbody on the
 * clip and a UserNpc; without either, it returns after the base setup, and no force, collision
 * listener or timer is set. Otherwise it pushes the body with a random force and schedules
 * LaunchDamage after a 100 timer. LaunchDamage stops the body, plays the explosion sound, hits
 * around the clip with a new ExplosionBoss weapon, plays the particles, and hides the renderer and
 * collider. The instance is destructed only when the emitter reports it has stopped.
 */
using System;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Npc;
using UnityEngine;
using Random = System.Random;

namespace Assets.Scripts.Weapons
{
    public class ExplosionBossGrenade : WeaponInstBase
    {
        private static int cntSnd = 0;
        private Rigidbody _rigidComp;
        private ZennerelEmitter _explosionEmmiter;

        public override void Create(NpcBase npc, WeaponInstDescriptior inst)
        {
            base.Create(npc, inst);

            _rigidComp = Clip.GetComponent<Rigidbody>();

            if (_rigidComp == null || UserNpc == null)
            {
                return;
            }

            _explosionEmmiter = GOManager.GetChildByName(Clip, "ParticlesEmitter").GetComponent<ZennerelEmitter>();
            // Each component lies in -1 to 1 and the vector is not normalized, so the push length
            // varies. (1, 1) with force 700 gives 700 on both x and y, with z 0.
            var direction = new Vector2(UnityEngine.Random.Range(-1.0f, 1.0f), UnityEngine.Random.Range(-1.0f, 1.0f));
            // The int overload excludes the top value, giving 300 to 749.
            var force = UnityEngine.Random.Range(300, 750);

            _rigidComp.AddForce(direction * force);
            CollisionListenerComp.Init(this);

            AddTimer(100, LaunchDamage, true);      
        }

        private void LaunchDamage()
        {
            DeleteTimers();
            // Zeroing the velocity makes the blast happen where the grenade is at that moment.
            _rigidComp.velocity = Vector3.zero;
            LaunchAudio();
            var weapon = new Weapon(Weapon.WeaponTypeE.ExplosionBoss, new Vector2());
            DamageController.PlayDamageInPosition(Clip.transform.position, weapon, null);
            _explosionEmmiter.PlayEmitter();
            _explosionEmmiter.OnStopAllAction = () =>
            {
                Destruct();
            };
            DeleteTimers();
            Clip.gameObject.GetComponent<Renderer>().enabled = false;

            SphereCollider col = Clip.gameObject.GetComponent<SphereCollider>();
            if (col != null)
            {
                col.enabled = false;
            }
        }

        public override void CollisionImpulse(Collision collision)
        {
            
        }

        private void LaunchAudio()
        {         
            AudioController.Instance.PlayAudio(AudioController.Instance.S_EXPLOSION_3, AudioController.ChannelTypeE.Effects,false,true);         
        }


        private void RemoveTrap()
        {
            DeleteTimers();
            _explosionEmmiter.StopEmitter();

        }
    }
}
