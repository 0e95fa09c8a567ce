using System;

namespace App.Errors
{
    /// <summary>
    /// Shows errors the game cannot go on after.
    /// </summary>
    public static class Error
    {
        public static void Fatal(string message)
        {
            throw new NotImplementedException("issue 11");
        }
    }
}
