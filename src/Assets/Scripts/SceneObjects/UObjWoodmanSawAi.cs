using System;
using Assets.Scripts.Npc;

namespace Assets.Scripts.SceneObjects
{
    public class UObjWoodmanSawAi : UObjectBase
    {
        public void SetPlayerNpc(NpcBase npc)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
