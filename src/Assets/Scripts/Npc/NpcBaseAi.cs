using Assets.Scripts.Core.Localization;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Item;
using System;
using Assets.Scripts.Controllers.Npc;
using BehaviorDesigner.Runtime;
using UnityEngine;
using Achievements = Assets.Scripts.Controllers.Game.AchievementController.AchievementController;
using State = Assets.Scripts.Controllers.Game.AchievementController.SteamStatsAndAchievements.EClientGameState;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The AI component on an NPC's clip: its behaviour trees and reactions.
    /// </summary>
    public class NpcBaseAi : MonoBehaviour
    {
        public NpcBase Npc { get; private set; }

        /// <summary>
        /// The body a player may pick up in this pass of the interaction check.
        /// </summary>
        public NpcBase BodyToPick { get; set; }

        public ChaseTargetCacheData ChaseTargetCacheData { get; set; }

        /// <summary>
        /// Walks the NPC along its paths (with the Seeker it requires).
        /// </summary>
        public AIPath AiPath { get; private set; }

        private ExternalBehavior _defaultBehavior;

        public void Init(NpcBase npc)
        {
            Npc = npc;
            AiPath = gameObject.AddComponent<AIPath>();
            AiPath.Init(npc);
        }

        public bool IsMerchant()
        {
            return Npc.StatusData.IsMerchant;
        }

        /// <summary>
        /// Gives the NPC its trees: it starts with startBehavior (with defaultBehavior when it has
        /// none) and goes back to defaultBehavior (LaunchDefaultBeh).
        /// </summary>
        public void SetupBehaviours(ExternalBehavior startBehavior, ExternalBehavior defaultBehavior)
        {
            _defaultBehavior = defaultBehavior;
            RunBehaviour(startBehavior != null ? startBehavior : defaultBehavior);
        }

        /// <summary>
        /// Runs the tree on the NPC's Behavior Designer component in place of the one it runs; an
        /// NPC without the component is given one. No tree leaves the NPC as it is.
        /// </summary>
        public void RunBehaviour(ExternalBehavior tree)
        {
            if (tree == null)
                return;
            var behavior = GetComponent<BehaviorTree>();
            if (behavior == null)
                behavior = gameObject.AddComponent<BehaviorTree>();
            behavior.ExternalBehavior = tree;
            behavior.EnableBehavior();
        }

        /// <summary>
        /// Run for each player every 0.22 s by NpcController.SearchUObjectInRange, after the status
        /// bar hid the item signs: shows the sign of the item the player would use next.
        /// </summary>
        public void CheckItems()
        {
            var item = Npc.GetInventory().GetCurrentItem();
            if (item != ItemTemplate.ItemTidE.no)
                GameController.Instance.GetStatusBarConroller().ShowItemSign(Npc.PlayerId, Lang.Transl(item.ToString()).ToUpper());
        }

        /// <summary>
        /// The witness points the killer out to the police (NpcController.PointFingerToKiller): it
        /// turns to the killer, and the cops go after the killer (NpcController.ChangeCopCurrTarget).
        /// A witness that cannot see (dead, arrested, stunned or asleep) points at no one.
        /// </summary>
        public void StartPointingTask(NpcBase killer)
        {
            if (!NpcStatusDataController.CompareToStatus(Npc, NpcStatusDataController.StatusE.CanSeeOtherNpc))
                return;
            Npc.StatusData.IsFlipped = killer.GetReyCastPosition().x < Npc.GetReyCastPosition().x;
            NpcController.Instance.ChangeCopCurrTarget(killer);
        }

        public void LaunchDefaultBeh()
        {
            RunBehaviour(_defaultBehavior);
        }

        /// <summary>
        /// Stuns the character for the given physics ticks; the stun wears off by itself.
        /// </summary>
        public void StoonNpc(int ticks)
        {
            Npc.StatusData.IsStuned = true;
            Npc.AddTimer(ticks, () => Npc.StatusData.IsStuned = false, true);
        }

        /// <summary>
        /// The body drops out of sight (into the trap that killed it) at once.
        /// </summary>
        public void FallAndHideBody()
        {
            HideBody();
        }

        /// <summary>
        /// Takes the body out of the level: its clip is put away, and a covered body is neither
        /// found nor picked up.
        /// </summary>
        public void HideBody()
        {
            Achievements.Instance.ProcessGameEvent(State.HideBody);
            Npc.StatusData.IsCovered = true;
            Npc.GetNpcCompsData().Clip.SetActive(false);
        }

        /// <summary>
        /// Each physics tick the character's timers (NpcBase.AddTimer) and timed effects go on.
        /// </summary>
        private void FixedUpdate()
        {
            if (Npc == null)
                return;
            Npc.ProcessTimers();
            StatusEffectController.UpdateEffects(Npc);
        }
    }
}
