using System.Security.Cryptography;
using System.Text;
using Assets.Scripts.Config;

namespace App.Server
{
    /// <summary>
    /// Signs the server's replies so they can be checked.
    /// </summary>
    public static class Protector
    {
        /// <summary>
        /// The MD5 of the data, the uid and Config.SecretKey, as lower-case hex; the server signs
        /// its replies the same way with the same key.
        /// </summary>
        public static string GetSignature(string data, string uid)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(data + uid + Config.SecretKey));
                var sig = new StringBuilder();
                foreach (var b in hash)
                {
                    sig.Append(b.ToString("x2"));
                }
                return sig.ToString();
            }
        }
    }
}
