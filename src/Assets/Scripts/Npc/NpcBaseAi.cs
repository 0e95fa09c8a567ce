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

        public void Init(NpcBase npc)
        {
            Npc = npc;
        }

        public bool IsMerchant()
        {
            return Npc.StatusData.IsMerchant;
        }

        public void SetupBehaviours(ExternalBehavior startBehavior, ExternalBehavior defaultBehavior)
        {
            throw new NotImplementedException("issue 5");
        }

        public void CheckItems()
        {
            throw new NotImplementedException("issue 5");
        }

        public void StartPointingTask(NpcBase killer)
        {
            throw new NotImplementedException("issue 5");
        }

        public void LaunchDefaultBeh()
        {
            throw new NotImplementedException("issue 5");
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
