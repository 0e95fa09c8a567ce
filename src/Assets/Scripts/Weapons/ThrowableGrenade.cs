/*
 * Drives a thrown grenade. Create pushes the clip's rigidbody with the owner's last force times
 * 500, ignores collisions with the owner's character controller, connects the collision listener
 * and schedules LaunchDamage 100 fixed ticks later. LaunchDamage spawns a SmokeTrap world object
 * at the grenade, plays the explosion sound and emitter, hides the sprite and destructs once the
 * emitter's particles clear. While the grenade is in flight, CollisionImpulse stuns an NPC it
 * strikes fast enough.
 */
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core;
using GameObjectManager = Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using static Assets.Scripts.Item.ItemTemplate;
using Assets.Scripts.SceneObjects;
using UnityEngine;

namespace Assets.Scripts.Weapons
{
  public class ThrowableGrenade: WeaponInstBase
  {
    Rigidbody _rigidComp;
    ZennerelEmitter _explosionEmmiter;

    public ThrowableGrenade()
    {
    }

    public override void Create(Npc.NpcBase npc, WeaponInstDescriptior inst)
    {
      base.Create(npc, inst);
      _rigidComp = Clip.GetComponent<Rigidbody>();
      // Returning here skips both the listener setup and the detonation timer, so such a grenade
      // never explodes.
      if (_rigidComp == null || UserNpc == null)
        return;
      _explosionEmmiter = GameObjectManager.GOManager.GetChildByName(Clip, "ExplosionEmitter").GetComponent<ZennerelEmitter>();
      // Stops the grenade from hitting the thrower's own controller as it leaves their position.
      Physics.IgnoreCollision(Clip.GetComponent<Collider>(), NpcController.GetPlayer(GetUserId()).GetNpcCompsData().CharController);
      _rigidComp.AddForce(NpcController.GetPlayer(GetUserId()).ParamsData.GetLastForce() * 500f);
      // The base Create adds the listener component but does not link it, so collisions are
      // ignored until this call.
      CollisionListenerComp.Init(this);
      AddTimer(100, LaunchDamage, false);
    }

    private void LaunchDamage()
    {
      UObjectsController.CreateUObj(Clip.transform.position, UserNpc, "SmokeTrap", UObjectBase.ObjectAiTypeE.NinjaSmokeGrenade, ItemTidE.no, ItemTidE.NinjaSmokeGranade, null, false, 0f, null, "SmokeTrap");
      // Only clears timers here, so the detonation timer cannot fire again.
      RemoveTrap();
      LaunchAudio();
      _explosionEmmiter.PlayEmitter();
      var renderer = Clip.gameObject.GetComponent<Renderer>();
      // The grenade sprite is hidden while the explosion particles keep playing from the same
      // clip.
      renderer.enabled = false;
      _explosionEmmiter.OnClearParticlesAction = Destruct;
    }

    public override void CollisionImpulse(Collision collision)
    {
      foreach (var contact in collision.contacts)
      {
        // Only contacts with objects on layer 9 count; layer 9 is also the bit in Weapon's default
        // LayerMaskParams.
        if (contact.otherCollider.gameObject.layer == 9)
        {
          // The speed is read from the rigidbody's velocity after contact. For example, a speed of
          // 20 stuns the NPC, while 15 leaves it untouched.
          if (_rigidComp.velocity.magnitude > 18f)
          {
            var npc = NpcController.GetNpcFromObject(contact.otherCollider.gameObject);
            if (npc != null)
            {
              // A Fist weapon gives Stun with StunTime 350 and Radius 15, aimed at this one NPC's
              // raycast position.
              DamageController.PlayDamageInPosition(npc.GetReyCastPosition(), new Weapon(Weapon.WeaponTypeE.Fist, Vector2.zero), npc);
              // The other contacts of this collision are with the same collider.
              break;
            }
          }
        }
      }
    }

    private void LaunchAudio()
    {
      var player = NpcController.GetPlayer(GetUserId());
      // The explosion is heard only when the owner's clip exists and lies within 100 units of the
      // grenade.
      if (player != null && player.GetNpcCompsData().Clip != null &&
          Vector3.Distance(player.GetNpcCompsData().Clip.transform.position, Clip.transform.position) < 100f)
      {
        AudioController.Instance.PlayAudio(AudioController.Instance.S_EXPLOSION, AudioController.ChannelTypeE.Effects, false);
        AudioController.Instance.SetSoundProps(AudioController.Instance.S_EXPLOSION, Clip.transform.position,
                      150f,
                      50f,
                      null);
      }
    }

    private void RemoveTrap()
    {
      DeleteTimers();
    }
  }
}
