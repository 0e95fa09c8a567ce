using System.Collections.Generic;
using Assets.Scripts.Item;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The items a character carries, in the order it got them.
    /// </summary>
    public class NpcInventory
    {
        private readonly List<ItemTemplate.ItemTidE> _items = new List<ItemTemplate.ItemTidE>();

        public void AddItem(ItemTemplate.ItemTidE item)
        {
            _items.Add(item);
        }

        /// <summary>
        /// The item the character would use next, the first it got; ItemTidE.no when it has none.
        /// </summary>
        public ItemTemplate.ItemTidE GetCurrentItem()
        {
            return _items.Count > 0 ? _items[0] : ItemTemplate.ItemTidE.no;
        }
    }
}
