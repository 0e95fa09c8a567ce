using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The alternative animations of an NPC (for example the chicken skin).
    /// </summary>
    public class NpcBaseAlternativeAnimation
    {
        public void UpdateAnimations()
        {
            throw new NotImplementedException("issue 5");
        }

        public void EnableChickenAnimation()
        {
            throw new NotImplementedException("issue 11");
        }
    }
}
