/*
 * Describes one damage source as a set of public tuning fields. The constructor fills them from a
 * WeaponTypeE through a long if/else chain. A type with no branch, such as HeckFallIn, keeps the
 * field defaults: Stun with zero StunTime and Radius, single-target, the S_KNIFE1 sound and layer
 * mask 1 << 9. Types that leave something in the world add a WeaponInstDescriptior to InstList,
 * naming the prefab, the behaviour and the weapon type that instance later damages with. Callers
 * fill the lists and counters, and Destruct empties the lists.
 */
using Assets.Scripts.Npc;
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Scripts.Controllers.Audio;

namespace Assets.Scripts.Weapons
{
  public class Weapon
  {
    public enum WeaponTypeE
    {
      Knife,
      Fist,
      StunBaton,
      OilSlick,
      TreeFall,
      GasExplosion,
      Bookshelf,

      StunWithWaterSpot,
      KillElectricWithWaterSpot,
      StunningSlick,
      KillingSlick,
      HeckFallIn,
      KillAndHideBody,
      HideBody,
      FireBarrelExplosion,
      BombExplosion,
      InflictDamage,
      KillAndHideBodyAfterFallAndCarriedBody,
      KillingHorse,
      InflictDamageAccidentReportedCovered,
      GroupStunning,

      Sword,
      SingleMeeleSpecial,

      ThrowGrenade,
      ThrowGrenadeSmokeNinja,
      FireInRooms,
      BlindingSmoke,
      AcidSmoke,
      GirlStunAttack,
      Saw,
      HibernationAttack,
      TankFire,
      HellsingSword,

      HollyWaterBottle,
      HollyWaterDamage,

      Immobilize,
      Shotgun,
      BossGrenadeThrow,
      ExplosionBoss,
    }

    /// <summary>
    /// Defaults to true; most area types below set it to false.
    /// </summary>
    public bool SingleTarget = true;
    public int DamageVal = 0;
    public int Radius = 0;
    public int StunTime = 0;
    public int RandRange = 0;
    public int VictimsCount = 0;
    public int VictimsDifferenceCount = 0;
    public int KilledCount = 0;
    public int PercentToHideBody = 0;
    public NpcBase LastVictim;
    public WeaponTypeE WeaponType = WeaponTypeE.Fist;
    public bool CheckRaytrace = false;
    public bool AccidentalKill = false;
    public bool BloodSplash = false;
    public bool PlayerOwner = false;
    public List<int> MaskId = new List<int>();
    public ReachTypeE ReachType = ReachTypeE.Melee;

    public List<WeaponInstDescriptior> InstList = new List<WeaponInstDescriptior>();
    private WeaponInstDescriptior instDescriptior;
    public List<Action> OnKillList = new List<Action>();
    /// <summary>
    /// A bit mask of Unity layers, one bit per layer. Most area types use (1 &lt;&lt; 9) | (1
    /// &lt;&lt; 11) | (1 &lt;&lt; 12), which is 512 + 2048 + 4096 = 6656. BossGrenadeThrow adds
    /// layer 10 and ExplosionBoss adds layers 8 and 10.
    /// </summary>
    public int LayerMaskParams = (1 << 9);
    /// <summary>
    /// Reads AudioController.Instance during construction, so that singleton must exist before any
    /// Weapon is created. This includes the field initializer in WeaponInstBase.
    /// </summary>
    public string[] SoundString = AudioController.Instance.S_KNIFE1;
    public DamageTypeE DamageType = DamageTypeE.Stun;

    #region Consts
    public enum ReachTypeE
    {
      Melee,
      AreaSplash
    }

    /// <summary>
    /// WeaponInstBase builds the resource path from an enum name, so HollyWaterInst loads
    /// "Weapons/HollyWaterInst". Renaming a member means renaming its prefab too.
    /// </summary>
    public enum WeaponInstPathE
    {
      OilSlickInst,
      WaterSlickInst,
      ElectricitySlickInst,
			GrenadeInst,
			SmokeGrenadeInst,
			ExplosionGreandeInst,
      HollyWaterInst
    }

    public enum WeaponInstBehaviourE
    {
      Classic,
      WaterSlickWithElectricity,
			NinjaSmokeGrenade,
			BossGrenade,
      SplashDamageWithEmmiter
    }

    public enum DamageTypeE
    {
      No,
      Stun,
      Damage,
      Smoke,
      DisentigrateVamp,
      ImmobilizePlayer
    }
    #endregion

    private Vector2 instPostitionModificator = Vector2.zero;

    /// <summary>
    /// The default is written as new Vector2() because optional parameters need a compile-time
    /// constant; it equals Vector2.zero.
    /// </summary>
    public Weapon(WeaponTypeE weaponType, Vector2 instPostitionModificator = new Vector2())
    {
      WeaponType = weaponType;
      this.instPostitionModificator = instPostitionModificator;
      if (weaponType == WeaponTypeE.Knife)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 1000;
        StunTime = 400;
        Radius = 20;
        SoundString = AudioController.Instance.S_KNIFE_KILL;
      }
      else if (weaponType == WeaponTypeE.Shotgun)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 1000;
        StunTime = 400;
        Radius = 20;
        SoundString = AudioController.Instance.S_MACHINE_GUN;
      }
      else if (weaponType == WeaponTypeE.StunBaton)
      {
        DamageType = DamageTypeE.Stun;
        StunTime = 500;
        Radius = 25;
        SoundString = AudioController.Instance.S_BATON_HIT;
      }
      else if (weaponType == WeaponTypeE.GirlStunAttack)
      {
        DamageType = DamageTypeE.Stun;
        StunTime = 500;
        Radius = 20;
        SoundString = AudioController.Instance.S_BATON_HIT;
      }
      else if (weaponType == WeaponTypeE.HellsingSword)
      {
        DamageType = DamageTypeE.Stun;
        // Random.Range with int arguments excludes the upper bound, so StunTime is fixed per
        // Weapon at a value from 3000 to 3199.
        StunTime = UnityEngine.Random.Range(3000, 3200);
        Radius = 25;
        SingleTarget = false;
        SoundString = AudioController.Instance.S_SWORD_HIT;
      }
      else if (weaponType == WeaponTypeE.Fist)
      {
        DamageType = DamageTypeE.Stun;
        StunTime = 350;
        Radius = 15;
        SoundString = AudioController.Instance.S_KNIFE1;
      }
      else if (weaponType == WeaponTypeE.TreeFall)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 65;
        CheckRaytrace = true;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = AudioController.Instance.S_BROKEN_GLASS;
        // A falling tree hits several targets within radius 65, is raytrace-checked and counts as
        // an accidental kill.
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.GasExplosion)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 120;
        CheckRaytrace = true;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = AudioController.Instance.S_EXPLOSION_GAS;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.BlindingSmoke)
      {
        DamageType = DamageTypeE.Smoke;
        DamageVal = 0;
        Radius = 60;
        CheckRaytrace = true;
        SingleTarget = false;
        AccidentalKill = false;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.Bookshelf)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 60;
        CheckRaytrace = true;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = AudioController.Instance.S_CABINET_BODY;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.OilSlick)
      {
        DamageType = DamageTypeE.Stun;
        StunTime = 800;
        Radius = 25;
        CheckRaytrace = true;
        SingleTarget = false;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.StunningSlick)
      {
        DamageType = DamageTypeE.Stun;
        StunTime = 800;
        Radius = 25;
        CheckRaytrace = true;
        SingleTarget = false;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.KillingSlick)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 25;
        CheckRaytrace = true;
        SingleTarget = false;
        SoundString = new[] { string.Empty, string.Empty };
        AccidentalKill = true;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.StunWithWaterSpot)
      {
        DamageType = DamageTypeE.Stun;
        StunTime = 1000;
        Radius = 25;
        CheckRaytrace = true;
        SingleTarget = false;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
        // The water spot adds its own instance; that WaterSlickInst instance damages with
        // StunningSlick (Stun 800, radius 25).
        instDescriptior = WeaponInstDescriptior.ConstructInst(WeaponInstPathE.WaterSlickInst);
        InstList.Add(instDescriptior);
      }
      else if (weaponType == WeaponTypeE.KillElectricWithWaterSpot)
      {
        // This weapon does no damage itself. The kill comes from the ElectricitySlickInst instance
        // it adds, which damages as KillingSlick and is placed at offset (-20, -15).
        DamageType = DamageTypeE.No;
        CheckRaytrace = true;
        SingleTarget = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
        AccidentalKill = true;
        instDescriptior = WeaponInstDescriptior.ConstructInst(WeaponInstPathE.ElectricitySlickInst);
        InstList.Add(instDescriptior);
      }
      else if (weaponType == WeaponTypeE.KillAndHideBody)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 25;
        CheckRaytrace = false;
        SingleTarget = true;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.KillAndHideBodyAfterFallAndCarriedBody)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 15;
        CheckRaytrace = false;
        SingleTarget = true;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.FireInRooms)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 15;
        CheckRaytrace = false;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.AcidSmoke)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 15;
        CheckRaytrace = false;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.HollyWaterDamage)
      {
        DamageType = DamageTypeE.DisentigrateVamp;
        DamageVal = 100;
        Radius = 30;
        CheckRaytrace = false;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.HideBody)
      {
        DamageType = DamageTypeE.No;
        DamageVal = 0;
        Radius = 10;
        CheckRaytrace = true;
        SingleTarget = true;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.FireBarrelExplosion)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 40;
        CheckRaytrace = true;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = AudioController.Instance.S_EXPLOSION_GAS;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.BombExplosion)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 100;
        CheckRaytrace = true;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = AudioController.Instance.S_EXPLOSION_GAS;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.InflictDamage)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 25;
        CheckRaytrace = false;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.KillingHorse)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 25;
        CheckRaytrace = false;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.InflictDamageAccidentReportedCovered)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 100;
        Radius = 25;
        CheckRaytrace = false;
        SingleTarget = false;
        AccidentalKill = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.GroupStunning)
      {
        DamageType = DamageTypeE.Stun;
        StunTime = 1400;
        // Among the types handled here, only GroupStunning sets RandRange, at 100.
        RandRange = 100;
        Radius = 100;
        CheckRaytrace = true;
        SingleTarget = false;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.Sword)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 1000;
        Radius = 20;
        SingleTarget = false;
        SoundString = AudioController.Instance.S_SWORD_HIT;
      }
      else if (weaponType == WeaponTypeE.Saw)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 1000;
        Radius = 25;
        // Only Saw sets PercentToHideBody and BloodSplash.
        PercentToHideBody = 30;
        SingleTarget = true;
        BloodSplash = true;
        SoundString = AudioController.Instance.S_CHAINSAW_KILL;
      }
      else if (weaponType == WeaponTypeE.SingleMeeleSpecial)
      {
        DamageType = DamageTypeE.Damage;
        DamageVal = 1000;
        Radius = 20;
        AccidentalKill = true;
        SoundString = AudioController.Instance.S_BATON_HIT;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.ThrowGrenade)
      {
        // Thrown grenades do no damage themselves; the effect comes from the instance added to
        // InstList.
        DamageType = DamageTypeE.No;
        AccidentalKill = true;
        SoundString = AudioController.Instance.S_BATON_HIT;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
        instDescriptior = WeaponInstDescriptior.ConstructInst(WeaponInstPathE.GrenadeInst);
        InstList.Add(instDescriptior);
      }
      else if (weaponType == WeaponTypeE.ThrowGrenadeSmokeNinja)
      {
        DamageType = DamageTypeE.No;
        AccidentalKill = true;
        Radius = 120;
        SoundString = AudioController.Instance.S_BATON_HIT;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
        // The smoke grenade instance damages as BlindingSmoke (Smoke, radius 60) with
        // NinjaSmokeGrenade behaviour.
        instDescriptior = WeaponInstDescriptior.ConstructInst(WeaponInstPathE.SmokeGrenadeInst);
        InstList.Add(instDescriptior);
      }
			else if (weaponType == WeaponTypeE.BossGrenadeThrow)
			{
				DamageType = DamageTypeE.No;
				AccidentalKill = true;
				Radius = 120;
				SoundString = AudioController.Instance.S_BATON_HIT;
				LayerMaskParams = (1 << 9) | (1 << 10) | (1 << 11) | (1 << 12);
				// The boss grenade instance damages as BombExplosion, with radius 100 and Damage
				// 100.
				instDescriptior = WeaponInstDescriptior.ConstructInst(WeaponInstPathE.ExplosionGreandeInst);
				InstList.Add(instDescriptior);
			}
      else if (weaponType == WeaponTypeE.HollyWaterBottle)
      {
        DamageType = DamageTypeE.No;
        AccidentalKill = true;
        Radius = 120;
        SoundString = AudioController.Instance.A_TORNADO;
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
        // The bottle's instance damages as HollyWaterDamage with SplashDamageWithEmmiter
        // behaviour.
        instDescriptior = WeaponInstDescriptior.ConstructInst(WeaponInstPathE.HollyWaterInst);
        InstList.Add(instDescriptior);
      }
			else if (weaponType == WeaponTypeE.ExplosionBoss)
			{
				DamageType = DamageTypeE.Damage;
				DamageVal = 100;
				Radius = 40;
				CheckRaytrace = true;
				SingleTarget = false;
				SoundString = new[] { string.Empty, string.Empty };
				AccidentalKill = true;
				LayerMaskParams = (1 << 8) | (1 << 9) | (1 << 10) | (1 << 11) | (1 << 12);
			}
			else if (weaponType == WeaponTypeE.TankFire)
			{
				DamageType = DamageTypeE.Damage;
				DamageVal = 100;
				Radius = 25;
				CheckRaytrace = true;
				SingleTarget = false;
				SoundString = new[] { string.Empty, string.Empty };
				AccidentalKill = true;
				LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
			}
      else if (weaponType == WeaponTypeE.HibernationAttack)
      {
        DamageType = DamageTypeE.Stun;
        // 36000 is about a hundred times the Fist stun of 350, in the same unit.
        StunTime = 36000;
        Radius = 25;
        CheckRaytrace = false;
        SingleTarget = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
      else if (weaponType == WeaponTypeE.Immobilize)
      {
        // ImmobilizePlayer is set only here.
        DamageType = DamageTypeE.ImmobilizePlayer;
        StunTime = 36000;
        Radius = 15;
        CheckRaytrace = false;
        SingleTarget = true;
        SoundString = new[] { string.Empty, string.Empty };
        LayerMaskParams = (1 << 9) | (1 << 11) | (1 << 12);
      }
    }

    /// <summary>
    /// Only the lists are emptied. Scalar fields and LastVictim keep their values, so the object
    /// still reads as its weapon type.
    /// </summary>
    public void Destruct()
    {
      OnKillList.Clear();
      InstList.Clear();
      MaskId.Clear();
    }
  }
}
