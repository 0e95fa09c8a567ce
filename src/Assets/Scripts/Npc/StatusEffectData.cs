using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// One timed effect on an NPC (blindness, immunity, speed change, ...).
    /// </summary>
    public class StatusEffectData
    {
        public enum EffectTidE
        {
            MaxSuspicious,
            MeleeWeaponsImmune,
            FireImmune,
            AcidTrapSmokeImmune,
            ContantSpeedUp,
            ContantSpeedDown,
            AdrenalineDecrease,
            Blind,
            Invisible
        }

        public readonly EffectTidE EffectTid;

        public StatusEffectData(EffectTidE effectTid)
        {
            EffectTid = effectTid;
        }

        public void RefreshDuration()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
