using System;
using System.Collections.Generic;
using Assets.Scripts.Weapons;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Adds, finds and removes the timed effects on NPCs.
    /// </summary>
    public static class StatusEffectController
    {
        /// <summary>
        /// The weapons each immunity effect protects from.
        /// </summary>
        private static readonly Dictionary<StatusEffectData.EffectTidE, Weapon.WeaponTypeE[]> ImmuneWeapons =
            new Dictionary<StatusEffectData.EffectTidE, Weapon.WeaponTypeE[]>
            {
                {
                    StatusEffectData.EffectTidE.MeleeWeaponsImmune, new[]
                    {
                        Weapon.WeaponTypeE.Knife, Weapon.WeaponTypeE.Fist, Weapon.WeaponTypeE.Sword,
                        Weapon.WeaponTypeE.SingleMeeleSpecial, Weapon.WeaponTypeE.Saw,
                        Weapon.WeaponTypeE.HellsingSword
                    }
                },
                {
                    StatusEffectData.EffectTidE.FireImmune, new[]
                    {
                        Weapon.WeaponTypeE.FireBarrelExplosion, Weapon.WeaponTypeE.FireInRooms
                    }
                },
                {
                    StatusEffectData.EffectTidE.AcidTrapSmokeImmune, new[] { Weapon.WeaponTypeE.AcidSmoke }
                }
            };

        /// <summary>
        /// Adds the effect unless the NPC already has it; an immunity puts its weapons on the
        /// NPC's immune list, which DamageController checks before any damage.
        /// </summary>
        public static void AddUnique(NpcBase npc, StatusEffectData.EffectTidE effect)
        {
            if (npc.StatusEffects.Exists(e => e.EffectTid == effect))
                return;
            npc.StatusEffects.Add(new StatusEffectData(effect));
            Weapon.WeaponTypeE[] weapons;
            if (ImmuneWeapons.TryGetValue(effect, out weapons))
                npc.StatusData.WeaponImmuneList.AddRange(weapons);
        }

        /// <summary>
        /// Takes the effect off the NPC, and an immunity's weapons off its immune list; an effect
        /// the NPC does not have is ignored.
        /// </summary>
        public static void RemoveInTurn(NpcBase npc, StatusEffectData.EffectTidE effect)
        {
            if (npc.StatusEffects.RemoveAll(e => e.EffectTid == effect) == 0)
                return;
            Weapon.WeaponTypeE[] weapons;
            if (ImmuneWeapons.TryGetValue(effect, out weapons))
                npc.StatusData.WeaponImmuneList.RemoveAll(e => Array.IndexOf(weapons, e) >= 0);
        }

        /// <summary>
        /// The NPC's effect of that kind; null when it has none.
        /// </summary>
        public static StatusEffectData GetInList(NpcBase npc, StatusEffectData.EffectTidE effect)
        {
            return npc.StatusEffects.Find(e => e.EffectTid == effect);
        }

        /// <summary>
        /// Runs each physics tick of the NPC (its AI component): a timed effect whose time is up
        /// comes off.
        /// </summary>
        public static void UpdateEffects(NpcBase npc)
        {
            foreach (var effect in npc.StatusEffects.ToArray())
            {
                if (effect.Tick())
                    RemoveInTurn(npc, effect.EffectTid);
            }
        }
    }
}
