using Assets.Scripts.Core.GameObjectManager;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The alternative animations of an NPC (for example the chicken skin).
    /// </summary>
    public class NpcBaseAlternativeAnimation
    {
        private readonly NpcBase _npc;

        public NpcBaseAlternativeAnimation(NpcBase npc)
        {
            _npc = npc;
        }

        /// <summary>
        /// After the animation library changed (a player class, a skin), plays the current clip
        /// again so it comes from the new library.
        /// </summary>
        public void UpdateAnimations()
        {
            var animator = _npc.GetNpcCompsData().AnimatorComp;
            if (animator.CurrentClipName != null)
                animator.Play(animator.CurrentClipName);
        }

        /// <summary>
        /// The hen skin a viewer gives: the character's animations come from the library of
        /// Animations/saHen.
        /// </summary>
        public void EnableChickenAnimation()
        {
            _npc.GetNpcCompsData().AnimatorComp.Library = GOManager.Load("Animations/saHen").GetComponent<tk2dSpriteAnimation>();
            UpdateAnimations();
        }
    }
}
