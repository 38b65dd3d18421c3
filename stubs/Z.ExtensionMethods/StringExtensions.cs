/*
 * Stand-in for the Z.ExtensionMethods library, which no registry here serves: the string extensions
 * the tool calls. EncryptRSA and DecryptRSA use the RSA key kept in the key container named by key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static string[] Split(this string text, string separator, StringSplitOptions options = StringSplitOptions.None)
        {
            return text.Split(new[] { separator }, options);
        }

        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Container(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Container(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        static RSACryptoServiceProvider Container(string key)
        {
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }) { PersistKeyInCsp = true };
        }
    }
}
