/*
 * Describes what a weapon leaves in the world: the prefab path, the weapon type its damage uses,
 * the behaviour class and a position offset. ConstructInst fills these values for each path.
 */
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
using UnityEngine;
using Assets.Scripts.Controllers.Npc;

namespace Assets.Scripts.Weapons
{
  public class WeaponInstDescriptior
  {
    public Weapon.WeaponTypeE DamageType;
    public Weapon.WeaponInstPathE Path;
    public Weapon.WeaponInstBehaviourE InstBehaviour;
    /// <summary>
    /// ElectricitySlickInst is the only path that sets an offset, (-20, -15); every other path
    /// keeps zero.
    /// </summary>
    public Vector2 InstPostitionOffset;

    public static WeaponInstDescriptior ConstructInst(Weapon.WeaponInstPathE instType)
    {
      var descriptor = new WeaponInstDescriptior();
      switch (instType)
      {
        case Weapon.WeaponInstPathE.ElectricitySlickInst:
          descriptor.Path = instType;
          descriptor.InstPostitionOffset = new Vector2(-20,-15);
          descriptor.DamageType = Weapon.WeaponTypeE.KillingSlick;
          descriptor.InstBehaviour = Weapon.WeaponInstBehaviourE.WaterSlickWithElectricity;
          break;
        // No behaviour is set here, so InstBehaviour stays at its default first member, Classic.
        case Weapon.WeaponInstPathE.WaterSlickInst:
          descriptor.Path = instType;
          descriptor.DamageType = Weapon.WeaponTypeE.StunningSlick;
          break;
        case Weapon.WeaponInstPathE.SmokeGrenadeInst:
          descriptor.Path = instType;
          descriptor.DamageType = Weapon.WeaponTypeE.BlindingSmoke;
          descriptor.InstBehaviour = Weapon.WeaponInstBehaviourE.NinjaSmokeGrenade;
          break;
        case Weapon.WeaponInstPathE.ExplosionGreandeInst:
          descriptor.Path = instType;
          descriptor.DamageType = Weapon.WeaponTypeE.BombExplosion;
          descriptor.InstBehaviour = Weapon.WeaponInstBehaviourE.BossGrenade;
          break;
        case Weapon.WeaponInstPathE.HollyWaterInst:
          descriptor.Path = instType;
          descriptor.DamageType = Weapon.WeaponTypeE.HollyWaterDamage;
          descriptor.InstBehaviour = Weapon.WeaponInstBehaviourE.SplashDamageWithEmmiter;
          break;
        // Other paths, such as GrenadeInst, return a descriptor whose fields all keep their
        // default values, including a Path equal to the first enum member.
        default:
          break;
      }
      return descriptor;
    }
  }
}
