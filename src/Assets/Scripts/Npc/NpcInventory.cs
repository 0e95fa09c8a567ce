using System;
using Assets.Scripts.Item;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The items an NPC carries.
    /// </summary>
    public class NpcInventory
    {
        public void AddItem(ItemTemplate.ItemTidE item)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
