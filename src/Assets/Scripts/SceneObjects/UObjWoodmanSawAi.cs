using Assets.Scripts.Npc;

namespace Assets.Scripts.SceneObjects
{
    public class UObjWoodmanSawAi : UObjectBase
    {
        /// <summary>
        /// The woodman who sets the saw down; the saw spares its owner.
        /// </summary>
        public void SetPlayerNpc(NpcBase npc)
        {
            Owner = npc;
        }
    }
}
