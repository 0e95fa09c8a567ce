/*
 * Drives a lingering splash effect. Create plays the fade-in animation and the particle emitter,
 * then schedules LaunchDamage after DISARM_DELAY fixed ticks. LaunchDamage plays a hiss and
 * applies the descriptor's weapon type at the clip position one tick later. The trap is torn down
 * by RemoveTrap, from either a second DISARM_DELAY timer or the emitter's cleared-particles
 * callback, whichever fires first. It fades out and then destructs.
 */
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Weapons
{
  public class SplashDamageWithEmmiter : WeaponInstBase
  {
    ZennerelEmitter _explosionEmmiter;
    tk2dSpriteAnimator _animator;

    const int DISARM_DELAY = 100;

    public SplashDamageWithEmmiter()
    {
    }

    public override void Create(NpcBase npc, WeaponInstDescriptior inst)
    {
      base.Create(npc, inst);
      // Without an owner nothing is scheduled, so no damage is ever applied.
      if (UserNpc == null)
        return;
      _animator = Clip.GetComponent<tk2dSpriteAnimator>();
      _animator.Play("FadeIn");
      _explosionEmmiter = Core.GameObjectManager.GOManager.GetChildByName(Clip, "ParticlesEmitter").GetComponent<ZennerelEmitter>();
      AddTimer(DISARM_DELAY, LaunchDamage, false);
      _explosionEmmiter.PlayEmitter();
      // Gives the trap a second way to end: once the emitter has no particles left, RemoveTrap
      // runs even if its timer has not fired.
      _explosionEmmiter.OnClearParticlesAction = RemoveTrap;
      var physObj = Clip.gameObject.GetComponent<SphereCollider>();
      // The splash acts only through the damage call, so the sphere collider is switched off to
      // keep the clip from pushing objects.
      if (physObj != null)
      {
        physObj.enabled = false;
      }
    }

    private void LaunchDamage()
    {
      DeleteTimers();
      LaunchAudio();
      // A one-tick timer defers the damage to the next fixed update rather than applying it inside
      // this timer callback.
      AddTimer(1, ApplyEffectDecreaseRadius, false);
      AddTimer(DISARM_DELAY, RemoveTrap, true);
    }

    private void ApplyEffectDecreaseRadius()
    {
      // For a HollyWaterInst descriptor this is HollyWaterDamage: DisentigrateVamp, radius 30, not
      // single-target.
      var weapon = new Weapon(instData.DamageType, Vector2.zero);
      DamageController.PlayDamageInPosition(Clip.transform.position, weapon, null);
    }

    public override void CollisionImpulse(Collision collision)
    {
    }

    private void LaunchAudio()
    {
      var player = NpcController.GetPlayer(GetUserId());
      AudioController.Instance.PlayAudio(AudioController.Instance.S_STEAM_HISS, AudioController.ChannelTypeE.Effects, false);
      // The hiss is placed at the owner's clip position, not at the trap. The 100 and 50 arguments
      // match those used by the grenade sound.
      AudioController.Instance.SetSoundProps(AudioController.Instance.S_STEAM_HISS, player.GetNpcCompsData().Clip.transform.position,
                    100f,
                    50f,
                    Clip);
    }

    private void RemoveTrap()
    {
      _animator.Play("FadeOut");
      // Destruct waits for FadeOut to finish, so the clip stays visible while it fades.
      _animator.AnimationCompleted = (a,b) =>
      {
        Destruct();
      };
      // Clearing the timers stops a pending RemoveTrap timer from calling this a second time.
      DeleteTimers();
      _explosionEmmiter.StopEmitter();
    }
  }
}
