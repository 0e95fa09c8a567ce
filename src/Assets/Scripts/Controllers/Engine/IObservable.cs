namespace Assets.Scripts.Controllers.Engine
{
    /// <summary>
    /// A source of input events that its registered observers receive.
    /// </summary>
    public interface IObservable
    {
        void registerObserver(IObserver o);

        void removeObserver(IObserver o);

        void notifyObserver();
    }
}
