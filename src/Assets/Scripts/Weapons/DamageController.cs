/*
 * Resolves weapon hits against NPCs and keeps track of the weapon effects it spawns.
 * PlayDamageInPosition is the entry point. For melee weapons it gathers the colliders around the
 * position, filters them through CanReachNpc and CheckByWeapon (range, mask, self and optional
 * raycast), and applies each hit with AddDamageToNpc. AddDamageToNpc branches on the damage type
 * and updates the weapon's counters, hidden-body flags and combos. PlayDamageInPosition then
 * spawns one WeaponInstBase per descriptor, and these stay in a shared singleton list until
 * DestroyAllWeaponInst destructs and clears them. AvailableVictim and
 * CheckVictimBetweenPlayerAndTrapAndInflictDamage reuse the same reach checks for target picking
 * and traps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Core.RayCaster;
using Assets.Scripts.Npc;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Weapons
{
    /// <summary>
    /// Every public method is static and reaches the only piece of state, the spawned-instance
    /// list, through the private singleton.
    /// </summary>
    public class DamageController
    {
        /// <summary>
        /// A single shared instance is created when the type loads, and the static methods use its
        /// _weaponInstList.
        /// </summary>
        static readonly DamageController _instance = new DamageController();
        /// <summary>
        /// Every instance built by CreatePrefabInstance is added here, including ones whose Clip
        /// came back null, and it stays until DestroyAllWeaponInst runs.
        /// </summary>
        private List<WeaponInstBase> _weaponInstList = new List<WeaponInstBase>();

        public static DamageController Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The attacking npc may be null, as traps and grenades pass it; melee reach is then judged
        /// from the position alone. Melee weapons strike before the instance prefabs are spawned,
        /// and prefabs are spawned for every reach type. The Vector3 position is narrowed to a
        /// Vector2 for CreatePrefabInstance, which drops z.
        /// </summary>
        public static void PlayDamageInPosition(Vector3 position, Weapon weapon, NpcBase npc)
        {
            if (npc != null)
            {
                npc.AddLog("Attack");
            }

            if (weapon.ReachType == Weapon.ReachTypeE.Melee)
            {
                MeleeAttack(weapon, position, npc); //Melee           
            }

            // One instance is spawned per descriptor, and all of them are handed the weapon's
            // MaskId list.
            foreach (var inst in weapon.InstList)
            {
                CreatePrefabInstance(inst, position, weapon.MaskId, npc);
            }
        }

        /// <summary>
        /// The attacker must face the victim, as NpcController.PropperDirection judges it, or stand
        /// closer than 10 units. A victim 8 units behind the attacker therefore still goes on to
        /// the weapon check. Passing the attacker to CheckByWeapon also turns on the self test
        /// there.
        /// </summary>
        public static bool CanReachNpc(NpcBase attackerNpc, NpcBase victimNpc)
        {
            if (attackerNpc == null || attackerNpc.CurrWeapon == null || victimNpc == null)
            {
                return false;
            }

            var isPropper = NpcController.PropperDirection(attackerNpc, victimNpc.GetReyCastPosition());
            var dist = Vector2.Distance(attackerNpc.GetReyCastPosition(), victimNpc.GetReyCastPosition());
            if (isPropper || dist < 10)
            {
                return CheckByWeapon(victimNpc, attackerNpc.CurrWeapon,attackerNpc.GetReyCastPosition(), attackerNpc);
            }

            return false;
        }

        /// <summary>
        /// This variant works from a position only, for attacks with no attacking npc, so it skips
        /// both the facing test and the self test.
        /// </summary>
        public static bool CanReachNpc(NpcBase victimNpc, Weapon weapon, Vector2 attackerPos)
        {
            return victimNpc == null ? false : CheckByWeapon(victimNpc, weapon, attackerPos);
        }

        /// <summary>
        /// A victim counts as reachable only when four things hold. It is within weapon.Radius,
        /// inclusively, so radius 5 at distance 5 passes. Its clip object is not in the weapon's
        /// mask. It is not the attacker itself. If CheckRaytrace is set, a raycast from the
        /// attacker position must also ping the victim's clip transform under LayerMaskParams. Any
        /// failed step gives false.
        /// </summary>
        private static bool CheckByWeapon(NpcBase victimNpc, Weapon weapon, Vector2 attackerPos,
            NpcBase attacker = null)
        {
            var dist = Vector2.Distance(attackerPos, victimNpc.GetReyCastPosition());
            if (dist <= weapon.Radius)
            {
                var isSelf = false;
                if (attacker != null)
                {
                    // Self is detected by comparing the two NPCs' clip objects, so an attacker
                    // caught in its own overlap sphere is skipped.
                    isSelf = Equals(attacker.GetNpcCompsData().Clip, victimNpc.GetNpcCompsData().Clip);
                }

                if (!IsInMask(victimNpc, weapon.MaskId) && !isSelf)
                {
                    if (weapon.CheckRaytrace)
                    {
                        if (
                            RaycastHelper.RaycastPingOneObject(attackerPos, victimNpc.GetReyCastPosition(),
                                victimNpc.GetNpcCompsData().Clip.transform, weapon.LayerMaskParams) != null)
                        {
                            return true;//NPC On RayTrace
                        }
                    }
                    else
                    {
                        return true; //NPC Not On RayTrace
                    }
                }
            }

            return false;
        }    

        /// <summary>
        /// Returns true when the hit had an effect for the chosen damage type. Returns false when
        /// the victim is rejected or its status does not allow that effect. VictimsCount,
        /// KilledCount and LastVictim are written on the passed Weapon, so one Weapon object builds
        /// up state across hits.
        /// </summary>
        public static bool AddDamageToNpc(NpcBase npc, Weapon weapon)
        {
            // LastVictim is set first and cleared by the rejection below. Past this gate it names
            // the npc even if no damage branch then applies.
            if (npc != null && !npc.StatusData.IsImmuneToDamage)
            {
                weapon.LastVictim = npc;
            }

            // Rejects a null victim, one that cannot be killed or is immune, and any victim whose
            // WeaponImmuneList holds this weapon type.
            if (npc == null || !npc.StatusData.IsKillable || npc.StatusData.IsImmuneToDamage ||
                npc.StatusData.WeaponImmuneList.Contains(weapon.WeaponType))
            {
                weapon.LastVictim = null;
                return false;
            }

            // A player-owned weapon that is not DisentigrateVamp only stuns a non-player vampire.
            // The stun is kept for this hit alone; the shared Weapon keeps its own damage.
            var damageType = weapon.DamageType;
            var stunTime = weapon.StunTime;
            if (weapon.DamageType != Weapon.DamageTypeE.DisentigrateVamp && npc.StatusData.IsVampire &&
                !npc.StatusData.IsPlayer && weapon.PlayerOwner)
            {
                damageType = Weapon.DamageTypeE.Stun;
                stunTime = Random.Range(3000, 3200);
            }

            // The shotgun impact emitter and blood are shown before the damage type is checked, so
            // they appear even when the hit then has no effect.
            if (weapon.WeaponType == Weapon.WeaponTypeE.Shotgun)
            {
                var emitter = (ZennerelEmitter) GameObject.Instantiate(NpcCompsFarm.Instance.BulltetCollisionEmmiter);
                npc.StartBloodSmashEmmiter();
                emitter.gameObject.SetActive(true);
                emitter.transform.position = npc.GetReyCastPosition();
                GOManager.SetZ(emitter.gameObject, -0.001f);
                emitter.PlayEmitter();
            }

            // Only this branch runs CheckHideBody and UpdateCombo, and the on-kill callbacks run
            // before KillNpc.
            if (damageType == Weapon.DamageTypeE.Damage)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeKilled))
                {
                    weapon.OnKillList.ForEach(e => e.Invoke());
                    NpcController.KillNpc(npc);
                    if (weapon.BloodSplash)
                    {
                        npc.StartBloodSmashEmmiter();
                    }

                    weapon.VictimsCount++;
                    weapon.KilledCount++;
                    npc.StatusData.KilledWithAccident = weapon.AccidentalKill;
                    CheckHideBody(npc, weapon);
                    UpdateCombo(weapon);
                    return true;
                }
            }
            else if (damageType == Weapon.DamageTypeE.Stun)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeKilled))
                {
                    // Static or creature npcs that can be killed die from a stun instead of being
                    // stunned. Random.Range(0, 10) yields 0 to 9. Values 3 to 9, seven in ten,
                    // hide the body with a road blood trace; values 0 to 2 leave a blood trace.
                    if (npc.StatusData.IsStatic || npc.StatusData.IsCreature)
                    {
                        weapon.VictimsCount++;
                        weapon.KilledCount++;
                        NpcController.KillNpc(npc);
                        if (Random.Range(0, 10) >= 3)
                        {
                            npc.ShowHorizontalRoadBloodTraceAndHideBody();
                        }
                        else
                        {
                            npc.ShowBloodTraceEmm();
                        }

                        return true;
                    }
                } 
                // Reached by stunnable npcs not already handled as static or creature kills above.
                // A stun also increments KilledCount.
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeStunned))
                {
                    weapon.VictimsCount++;
                    weapon.KilledCount++;
                    // Stun time is spread by up to RandRange on either side of stunTime; for
                    // example 3000 with RandRange 200 gives 2800 to 3199 (Random.Range on ints
                    // excludes the top value).
                    npc.BaseAiComp.StoonNpc(stunTime + Random.Range(-weapon.RandRange, weapon.RandRange));
                    if (weapon.WeaponType == Weapon.WeaponTypeE.HibernationAttack)          
                    {
                        npc.StatusData.IsHibernated = true;
                    }
                    // A stunned vampire that is not a player is marked aggressive.
                    if (npc.StatusData.IsVampire && !npc.StatusData.IsPlayer)
                    {
                        npc.StatusData.AgressiveVampire = true;
                    }

                    return true;
                }
            }
            else if (damageType == Weapon.DamageTypeE.DisentigrateVamp)
            {
                if (NpcStatusDataController.CompareToStatus(npc,
                    NpcStatusDataController.StatusE.CanBeVanishedAsVampire))
                {
                    weapon.VictimsCount++;
                    weapon.KilledCount++;
                    // Awards 50 score, labelled with the translated "slash" text, before the
                    // vampire is killed and its body hidden.
                    GameController.Instance.AddScore(50, Lang.Transl("slash"), npc);
                    NpcController.KillNpc(npc);
                    npc.ShowHorizontalRoadBloodTraceAndHideBody();
                    return true;
                }
            }
            else if (damageType == Weapon.DamageTypeE.ImmobilizePlayer)
            {
                // Only players are affected. Control is switched off, and an npc timer of 600
                // switches it back on.
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.IsPlayer))
                {
                    weapon.VictimsCount++;
                    weapon.KilledCount++;
                    npc.StatusData.CanBeControlled = false;

                    npc.AddTimer(600, () => { npc.StatusData.CanBeControlled = true; }, true
                        );
                    return true;
                }
            }
            else if (damageType == Weapon.DamageTypeE.Smoke)
            {
                // Blinding and invisibility are checked separately, so one smoke hit can apply
                // both. An effect already present has its duration refreshed rather than being
                // added again. Only blinding increments the counters, and the result is true if
                // either effect applied.
                var isEffect = false;
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeBlinded))
                {
                    weapon.VictimsCount++;
                    weapon.KilledCount++;

                    var blindEffect = StatusEffectController.GetInList(npc,
                        StatusEffectData.EffectTidE.Blind);
                    if (blindEffect != null)
                    {
                        blindEffect.RefreshDuration();
                    }
                    else
                    {
                        StatusEffectController.AddUnique(npc, StatusEffectData.EffectTidE.Blind);
                    }
                    isEffect = true;
                }

                if (NpcStatusDataController.CompareToStatus(npc,
                    NpcStatusDataController.StatusE.CanBecomeInvisible))
                {
                    var effectData = StatusEffectController.GetInList(npc,
                       StatusEffectData.EffectTidE.Invisible);
                    if (effectData != null)
                    {
                        effectData.RefreshDuration();
                    }
                    else
                    {
                        StatusEffectController.AddUnique(npc,
                            StatusEffectData.EffectTidE.Invisible);
                    }
                    isEffect = true;
                }

                return isEffect;
            }
            else if (damageType == Weapon.DamageTypeE.No)
            {
                // A weapon with no damage runs its on-kill callbacks and reports success, with no
                // status check and no counter change.
                weapon.OnKillList.ForEach(e => e.Invoke());
                return true;
            }

            // Reached when the victim's status did not allow the effect of the chosen damage type.
            return false;
        }

        /// <summary>
        /// Called only after a Damage kill. All three weapon-type checks set the reported and
        /// covered flags, and the first two also hide the body through the AI component. The
        /// percentage roll can add an accidental, hidden kill on top of any of them.
        /// </summary>
        private static void CheckHideBody(NpcBase npc, Weapon weapon)
        {
            if (weapon.WeaponType.Equals(Weapon.WeaponTypeE.KillAndHideBodyAfterFallAndCarriedBody) ||
                weapon.WeaponType.Equals(Weapon.WeaponTypeE.FireInRooms))
            {
                npc.BaseAiComp.FallAndHideBody();
                npc.StatusData.IsReportedToCops = true;
                npc.StatusData.IsCovered = true;
            }

            if (weapon.WeaponType.Equals(Weapon.WeaponTypeE.KillAndHideBody))
            {
                npc.BaseAiComp.HideBody();
                npc.StatusData.IsReportedToCops = true;
                npc.StatusData.IsCovered = true;
            }
            if (weapon.WeaponType.Equals(Weapon.WeaponTypeE.InflictDamageAccidentReportedCovered))
            {
                npc.StatusData.IsReportedToCops = true;
                npc.StatusData.IsCovered = true;
            }

            // Random.Range(0, 100) yields 0 to 99 and the test is inclusive. PercentToHideBody 30
            // therefore hides the body on 31 of 100 values, 99 or more always hides it, and 0
            // skips the roll.
            if (weapon.PercentToHideBody > 0 && Random.Range(0, 100) <= weapon.PercentToHideBody)
            {
                npc.StatusData.KilledWithAccident = true;
                npc.StatusData.IsReportedToCops = true;
                npc.StatusData.IsCovered = true;
                npc.ShowHorizontalRoadBloodTraceAndHideBody();
            }
        }

        /// <summary>
        /// Maps the descriptor's behaviour to one of four WeaponInstBase types. Any other behaviour
        /// is logged, and nothing is created or registered.
        /// </summary>
        public static void CreatePrefabInstance(WeaponInstDescriptior instData, Vector2 position, List<int> maskList, NpcBase npcCreator)
        {
            WeaponInstBase inst = null;
            if (instData.InstBehaviour == Weapon.WeaponInstBehaviourE.WaterSlickWithElectricity)
            {
                inst = new ElectrisityFloorPool();
            }
            else if (instData.InstBehaviour == Weapon.WeaponInstBehaviourE.NinjaSmokeGrenade)
            {
                inst = new SmokeGrenade();
            }
            else if (instData.InstBehaviour == Weapon.WeaponInstBehaviourE.BossGrenade)
            {
                inst = new ExplosionBossGrenade();
            }
            else if (instData.InstBehaviour == Weapon.WeaponInstBehaviourE.SplashDamageWithEmmiter)
            {
                inst = new SplashDamageWithEmmiter();
            }
            else
            {
                Debug.Log("Please create inst properly");
                return;
            }

            // Create runs before the Clip check because the instance builds its Clip there.
            inst.Create(npcCreator, instData);


            // Placement happens only when Create produced a clip. The mask list is added and the
            // clip is parented under the game's objects container. It is moved to the hit position
            // plus the descriptor offset, for example (10, 2) plus (0, 1) gives (10, 3). Its scale
            // is reset to one after reparenting.
            if (inst.Clip != null)
            {
                inst.AddMaskToWeapon(maskList);
                GOManager.SetParent(GameController.Instance.ObjectsContainer, inst.Clip, true);
                Vector2 instPosition = position + instData.InstPostitionOffset;

                GOManager.SetPosition(inst.Clip, instPosition, false);
                inst.Clip.transform.localScale = Vector3.one;
            }

            // The instance is registered even without a clip, so DestroyAllWeaponInst still
            // destructs it.
            _instance._weaponInstList.Add(inst);
        }

        /// <summary>
        /// Mask entries are GameObject instance ids, compared here against the victim's clip
        /// object.
        /// </summary>
        private static bool IsInMask(NpcBase npc, List<int> listId)
        {
            return listId.Any(mask => mask == npc.GetNpcCompsData().Clip.gameObject.GetInstanceID());
        }


        /// <summary>
        /// Destructs every registered instance, then empties the list so a later call does not
        /// destruct them again.
        /// </summary>
        public static void DestroyAllWeaponInst()
        {
            _instance._weaponInstList.ForEach(e => e.Destruct());
            _instance._weaponInstList.Clear();
        }

        /// <summary>
        /// A knife reports a single kill only when KilledCount is exactly 1, and a sword whenever
        /// KilledCount is 1 or more. Every other weapon type reports a multiple kill once
        /// VictimsCount exceeds 1. MeleeAttack resets KilledCount to 0 before each target, so a
        /// melee knife kill leaves it at 1.
        /// </summary>
        private static void UpdateCombo(Weapon weapon)
        {
            if (weapon.KilledCount == 1 && weapon.WeaponType.Equals(Weapon.WeaponTypeE.Knife))
            {
                GameController.Instance.GetComboController()
                    .UpdateCombo(Combo.ComboBase.ComboTypeE.SingleKill, string.Empty);
            }       
            if (weapon.KilledCount >= 1 && weapon.WeaponType.Equals(Weapon.WeaponTypeE.Sword))
            {
                GameController.Instance.GetComboController()
                    .UpdateCombo(Combo.ComboBase.ComboTypeE.SingleKill, string.Empty);
            }
            if (weapon.VictimsCount > 1 && !weapon.WeaponType.Equals(Weapon.WeaponTypeE.Knife) &&
                !weapon.WeaponType.Equals(Weapon.WeaponTypeE.Sword))
            {
                GameController.Instance.GetComboController()
                    .UpdateCombo(Combo.ComboBase.ComboTypeE.MultipleKill, string.Empty);
            }
        }

        /// <summary>
        /// Plays the weapon sound at the attacker position with ranges Radius and 0.75 Radius;
        /// radius 4 gives 4 and 3. It then tests each collider in the sphere on the layer that mask
        /// 512 selects. A collider that maps to no npc fails the reach check, because both
        /// CanReachNpc overloads return false for a null victim.
        /// </summary>
        private static void MeleeAttack(Weapon weapon, Vector3 attackerPos, NpcBase attackerNpc = null)
        {
            AudioController.Instance.PlayAudio(weapon.SoundString, AudioController.ChannelTypeE.Weapons, false);
            AudioController.Instance.SetSoundProps(weapon.SoundString, attackerPos, weapon.Radius, weapon.Radius * .75f);
            var cols = Physics.OverlapSphere(attackerPos, weapon.Radius, 512);
            // Cleared so that LastVictim reflects only this swing.
            weapon.LastVictim = null;
            for (var i = 0; i < cols.Length; i++)
            {
                var npc = NpcController.GetNpcFromObject(cols[i].gameObject);

                var canReach = false;

                // With an attacker, the facing and self checks apply; without one, only range,
                // mask and raycast are used.
                if (attackerNpc != null)
                {
                    canReach = CanReachNpc(attackerNpc, npc);                    
                }
                else
                {
                    canReach = CanReachNpc(npc, weapon, attackerPos);
                }
                // Reset for each collider, so UpdateCombo sees a KilledCount of at most 1 for this
                // target. VictimsCount is not reset and keeps counting across calls.
                weapon.KilledCount = 0;
                
                if (canReach)
                {
                    if (AddDamageToNpc(npc, weapon))
                    {
                        // SingleTarget weapons stop after the first hit that had an effect; hits
                        // without effect keep the scan going.
                        if (weapon.SingleTarget)
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Only npcs whose status allows being killed are considered, and no damage is dealt. With
        /// no attacker, the result is simply the last such npc in collider order. With an attacker,
        /// it is the reachable npc whose clip is nearest, measured in 2D. Returns null when none
        /// qualifies.
        /// </summary>
        public static NpcBase AvailableVictim(Weapon weapon, Vector3 attackerPos, NpcBase attackerNpc = null)
        {
            NpcBase lastVictim = null;            
            var cols = Physics.OverlapSphere(attackerPos, weapon.Radius, 512);
            // Starts at infinity so the first reachable npc always becomes the candidate.
            float minDist = float.PositiveInfinity;
            for (var i = 0; i < cols.Length; i++)
            {
                var npc = NpcController.GetNpcFromObject(cols[i].gameObject);
                if (npc == null || !NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeKilled))
                {
                    continue;
                }
                if (attackerNpc == null)
                {
                    lastVictim = npc;
                }
                else
                {
                    if (CanReachNpc(attackerNpc, npc))
                    {
                        float dist = Vector2.Distance(attackerNpc.GetNpcCompsData().Clip.transform.position, npc.GetNpcCompsData().Clip.transform.position);
                        if (dist < minDist)
                        {
                            minDist = dist;
                            lastVictim = npc;
                        }
                    }
                }
            }

            return lastVictim;
        }

        /// <summary>
        /// Damages at most one victim: the first collider whose npc is reachable from the attacker
        /// position and lies within 10 units of the given npc. isReachable is overwritten for each
        /// collider, so the result is true only when such a victim was found and hit, whatever
        /// AddDamageToNpc returned.
        /// </summary>
        public static bool CheckVictimBetweenPlayerAndTrapAndInflictDamage(Weapon weapon, Vector3 attackerPos, NpcBase npc)
        {
            var isReachable = false;
            var cols = Physics.OverlapSphere(attackerPos, weapon.Radius, 512);
            for (var i = 0; i < cols.Length; i++)
            {
                var victimNpc = NpcController.GetNpcFromObject(cols[i].gameObject);

                isReachable = CanReachNpc(victimNpc, weapon, attackerPos);

                // A null victim yields distance 0 here, but CanReachNpc has already returned false
                // for it.
                var dist = victimNpc != null ? Vector3.Distance(victimNpc.GetReyCastPosition(), npc.GetReyCastPosition()) : 0f;
                if (dist > 10)
                {
                    isReachable = false;
                }

                if (isReachable && victimNpc != null)
                {
                    // When PropperDirection holds for the victim toward the attacker position, the
                    // victim clip's z rotation is set before the damage is applied: 0 if the
                    // victim is flipped, 180 otherwise.
                    if (NpcController.PropperDirection(victimNpc, attackerPos))
                    {
                        if (victimNpc.StatusData.IsFlipped)
                        {
                            victimNpc.GetNpcCompsData().Clip.transform.eulerAngles = new Vector3(0, 0, 0);
                        }
                        else
                        {
                            victimNpc.GetNpcCompsData().Clip.transform.eulerAngles = new Vector3(0, 0, 180);
                        }
                    }
                    
                    AudioController.Instance.PlayAudio(weapon.SoundString, AudioController.ChannelTypeE.Weapons, false);
                    AudioController.Instance.SetSoundProps(weapon.SoundString, attackerPos, weapon.Radius,
                        weapon.Radius*.75f);
                    AddDamageToNpc(victimNpc, weapon);
                    break;
                }
            }

            return isReachable;
        }
    }
}
