using Assets.Scripts.Npc;

namespace Assets.Scripts.Char
{
    /// <summary>
    /// The AI component of a player character: the player's input drives it.
    /// </summary>
    public class CharLogic : NpcBaseAi
    {
    }
}
