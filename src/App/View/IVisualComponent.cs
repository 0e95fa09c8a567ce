/*
 * The lifecycle every visual part follows: Init with a z-order, then Show and Hide, then Destruct.
 */
namespace App.View
{
    public interface IVisualComponent
    {
        void Init(int zIndex = 0);
        void Show();
        void Hide();
        void Destruct();
    }
}
