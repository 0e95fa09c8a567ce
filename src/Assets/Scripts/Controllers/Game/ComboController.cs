using System;
using Assets.Scripts.Combo;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// Counts kill combos and shows them on the level screen.
    /// </summary>
    public class ComboController
    {
        public void UpdateCombo(ComboBase.ComboTypeE type, string text)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
