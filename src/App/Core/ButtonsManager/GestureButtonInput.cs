using UnityEngine;

namespace App.Core.ButtonsManager
{
    /// <summary>
    /// Passes the pointer click that the interface camera sends to a button's object on to its
    /// GestureButton.
    /// </summary>
    public class GestureButtonInput : MonoBehaviour
    {
        public GestureButton Button;

        private void OnClick()
        {
            Button.Click();
        }
    }
}
