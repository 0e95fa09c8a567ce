/*
 * Throws a smoke grenade from the owning player and turns it into a blinding cloud. Create needs a
 * Rigidbody and a UserNpc. It ignores collisions between the grenade and the owner's character
 * controller, pushes it with the player's last force scaled by 500, and schedules LaunchDamage
 * after 100. LaunchDamage clears that timer before adding its own, so its own survive: the
 * blinding hit after 1 and RemoveTrap after DISARM_DELAY. Destruct waits for the emitter's
 * clear-particles callback rather than running in RemoveTrap.
 */
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Weapons
{
    public class SmokeGrenade : WeaponInstBase
    {
        private Rigidbody _rigidComp;
        private ZennerelEmitter _explosionEmmiter;        
        /// <summary>
        /// Timer delay from detonation until the emitter is stopped.
        /// </summary>
        private const int DISARM_DELAY = 300;

        public override void Create(NpcBase npc, WeaponInstDescriptior inst)
        {
            base.Create(npc, inst);

            _rigidComp = Clip.GetComponent<Rigidbody>();

            if (_rigidComp == null || UserNpc == null)
            {
                return;
            }

            _explosionEmmiter = GOManager.GetChildByName(Clip, "ParticlesEmitter").GetComponent<ZennerelEmitter>();

            // Keeps the grenade from colliding with the thrower as it leaves.
            Physics.IgnoreCollision(Clip.GetComponent<Collider>(),
                NpcController.GetPlayer(GetUserId()).GetNpcCompsData().CharController);

            _rigidComp.AddForce(NpcController.GetPlayer(GetUserId()).ParamsData.GetLastForce() * 500f);
            CollisionListenerComp.Init(this);
            AddTimer(100, LaunchDamage);   
        }

        private void LaunchDamage()
        {
            DeleteTimers();
            LaunchAudio();
            AddTimer(1, ApplyEffectDecreaseRadius);
            AddTimer(DISARM_DELAY, RemoveTrap, true);          
            _explosionEmmiter.PlayEmitter();
            _explosionEmmiter.OnClearParticlesAction = () =>
            {
                Destruct();
            };
            Clip.gameObject.GetComponent<Renderer>().enabled = false;

            SphereCollider col = Clip.gameObject.GetComponent<SphereCollider>();
            if (col != null)
            {
                col.enabled = false;
            }
        }

        private void ApplyEffectDecreaseRadius()
        {
            // A new BlindingSmoke weapon is made for each call and applied with no attacker npc,
            // so only range, mask and raycast decide who is reached.
            var weapon = new Weapon(Weapon.WeaponTypeE.BlindingSmoke, new Vector2());
            DamageController.PlayDamageInPosition(Clip.transform.position, weapon, null);
        }

        public override void CollisionImpulse(Collision collision)
        {
            
        }

        private void LaunchAudio()
        {
            var player = NpcController.GetPlayer(GetUserId());        
            AudioController.Instance.PlayAudio(AudioController.Instance.S_EXPLOSION_GAS,AudioController.ChannelTypeE.Effects,false);
            // The sound is placed at the player's clip position rather than the grenade's, with
            // ranges 100 and 50.
            AudioController.Instance.SetSoundProps(AudioController.Instance.S_EXPLOSION_GAS, player.GetNpcCompsData().Clip.transform.position, 100f, 50f,Clip);
        }


        private void RemoveTrap()
        {
            DeleteTimers();
            _explosionEmmiter.StopEmitter();
        }
    }
}
