using System;

namespace App.Server
{
    /// <summary>
    /// Signs the server's replies so they can be checked.
    /// </summary>
    public static class Protector
    {
        public static string GetSignature(string data, string uid)
        {
            throw new NotImplementedException("issue 11");
        }
    }
}
