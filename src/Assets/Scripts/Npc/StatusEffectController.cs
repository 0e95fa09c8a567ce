using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Adds, finds and removes the timed effects on NPCs.
    /// </summary>
    public static class StatusEffectController
    {
        public static void AddUnique(NpcBase npc, StatusEffectData.EffectTidE effect)
        {
            throw new NotImplementedException("issue 5");
        }

        public static void RemoveInTurn(NpcBase npc, StatusEffectData.EffectTidE effect)
        {
            throw new NotImplementedException("issue 5");
        }

        public static StatusEffectData GetInList(NpcBase npc, StatusEffectData.EffectTidE effect)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
