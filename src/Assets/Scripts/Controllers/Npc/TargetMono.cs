using System;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// A navigation target (node) NPCs walk to.
    /// </summary>
    public class TargetMono : MonoBehaviour
    {
        public int targetMonoId;

        public AreaManager.Areas Location
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public bool Locked
        {
            get { throw new NotImplementedException("issue 5"); }
            set { throw new NotImplementedException("issue 5"); }
        }

        public bool IsBusy
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public NpcBase CurrentNpc
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public bool IsMasked()
        {
            throw new NotImplementedException("issue 5");
        }

        public void Masked(bool masked)
        {
            throw new NotImplementedException("issue 5");
        }

        public WsTargetLayer WsTargetLayer
        {
            get { throw new NotImplementedException("issue 8"); }
        }

        public TargetSpawnerData GetTargetSpawnerData()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
