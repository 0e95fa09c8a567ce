using System;
using BehaviorDesigner.Runtime;
using UnityEngine;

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
        /// bar hid the item signs, to show the sign of an item the player carries. No character
        /// carries an item before the items come (NpcInventory, issue 7), so there is no sign to
        /// show yet.
        /// </summary>
        public void CheckItems()
        {
        }

        public void StartPointingTask(NpcBase killer)
        {
            throw new NotImplementedException("issue 5");
        }

        public void LaunchDefaultBeh()
        {
            RunBehaviour(_defaultBehavior);
        }

        public void StoonNpc(int ticks)
        {
            throw new NotImplementedException("issue 6");
        }

        public void FallAndHideBody()
        {
            throw new NotImplementedException("issue 6");
        }

        public void HideBody()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
