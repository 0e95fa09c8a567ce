using UnityEngine;

namespace App.Errors
{
    /// <summary>
    /// Shows errors the game cannot go on after.
    /// </summary>
    public static class Error
    {
        /// <summary>
        /// Logs the message as an error; the player is to restart the game.
        /// </summary>
        public static void Fatal(string message)
        {
            Debug.LogError("Fatal error: " + message);
        }
    }
}
