/*
 * Pairs a MenuInputManager menu action with a LocalPlayerControll instance, held as two public
 * fields that the constructor sets.
 */
using Assets.Scripts.Char;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    public class PlayerMenuAction
    {
        public MenuInputManager.MenuActionE action;
        public LocalPlayerControll player;

        public PlayerMenuAction(MenuInputManager.MenuActionE act, LocalPlayerControll localPlayer)
        {
            action = act;
            player = localPlayer;
        }
    }
}
