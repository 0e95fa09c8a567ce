using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Mirrors what an NPC says and its removal to its slave copies.
    /// </summary>
    public class NpcSlaveController
    {
        public void ShowDialog(string text)
        {
            throw new NotImplementedException("issue 5");
        }

        public void SendDestructNpc()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
