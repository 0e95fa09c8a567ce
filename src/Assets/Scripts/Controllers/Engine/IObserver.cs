namespace Assets.Scripts.Controllers.Engine
{
    /// <summary>
    /// Receives the input events of an IObservable: axis moves, in-game actions and menu actions.
    /// </summary>
    public interface IObserver
    {
        void updateObserver();

        void UpdateAxis(GameEventE action);

        void UpdateActions(GameEventE action);

        void UpdateMenus(GameEventE action);
    }
}
