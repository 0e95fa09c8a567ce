namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Mirrors what an NPC says and its removal to its slave copies: the NPCs whose clips sit
    /// under its sprite.
    /// </summary>
    public class NpcSlaveController
    {
        private readonly NpcBase _npc;

        public NpcSlaveController(NpcBase npc)
        {
            _npc = npc;
        }

        /// <summary>
        /// Each slave shows the line in its own bubble.
        /// </summary>
        public void ShowDialog(string text)
        {
            if (_npc.Face == null)
                return;
            foreach (var slaveAi in _npc.Face.GetComponentsInChildren<NpcBaseAi>())
                slaveAi.Npc.GetDialogController().ShowDialogTextAndRemoveOnTimer(text, 60);
        }

        /// <summary>
        /// Each slave goes with its master: it leaves the role lists and its clip is destroyed
        /// (NpcBase.Destruct). NpcController.DestructNpc, which sends this first, then takes the
        /// slaves out of its list.
        /// </summary>
        public void SendDestructNpc()
        {
            if (_npc.Face == null)
                return;
            foreach (var slaveAi in _npc.Face.GetComponentsInChildren<NpcBaseAi>())
                slaveAi.Npc.Destruct();
        }
    }
}
