using System.Collections.Generic;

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

        /// <summary>
        /// The physics ticks the timed effects last: a smoke grenade's blindness and invisibility
        /// last as long as its cloud (SmokeGrenade's 300 ticks). Any other effect lasts.
        /// </summary>
        private static readonly Dictionary<EffectTidE, int> Durations = new Dictionary<EffectTidE, int>
        {
            { EffectTidE.Blind, 300 },
            { EffectTidE.Invisible, 300 }
        };

        public readonly EffectTidE EffectTid;

        private readonly int _duration;
        private int _ticksLeft;

        public StatusEffectData(EffectTidE effectTid)
        {
            EffectTid = effectTid;
            Durations.TryGetValue(effectTid, out _duration);
            _ticksLeft = _duration;
        }

        /// <summary>
        /// Starts the time of a timed effect again from its full length.
        /// </summary>
        public void RefreshDuration()
        {
            _ticksLeft = _duration;
        }

        /// <summary>
        /// Counts one physics tick off a timed effect; true once its time is up. An effect that
        /// lasts is never up.
        /// </summary>
        public bool Tick()
        {
            return _duration > 0 && --_ticksLeft <= 0;
        }
    }
}
