namespace Assets.Scripts.Controllers.Engine
{
    /// <summary>
    /// The in-game and menu actions that keys are mapped to.
    /// </summary>
    public enum GameEventE
    {
        None,
        WalkUp,
        WalkDown,
        WalkLeft,
        WalkRight,
        Dance,
        Sprint,
        ShowSuspect,
        PickBody,
        Attack,
        UseEnvironment,
        UseItem,
        MenuUp,
        MenuDown,
        MenuLeft,
        MenuRight,
        MenuSelect,
        MenuSelectAlt,
        MenuBack
    }
}
