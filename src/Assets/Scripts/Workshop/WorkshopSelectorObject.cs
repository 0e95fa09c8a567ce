using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Marks a palette prefab with the groups (bookmarks of the palette tabs) it is listed under.
    /// </summary>
    public class WorkshopSelectorObject : MonoBehaviour
    {
        public enum TypeGroupE
        {
            Items,
            Walls,
            Background,
            Structure,
            Floor,
            Template,
            Crowd,
            Equipment,
            Special,
            Nodes,
            Animals,
            Decor,
            Furniture,
            Backyard,
            Active,
            Timing,
            HideBody,
            Damage
        }

        public List<TypeGroupE> listGroup = new List<TypeGroupE>();
    }
}
