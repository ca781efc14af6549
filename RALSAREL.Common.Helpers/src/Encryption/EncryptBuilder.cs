/*
 * Two static helpers that each build a fresh Encrypter, call BlowFish with the inner key and set
 * its IV from the ASCII bytes of the built-in key, then run the ECB decrypt or encrypt on the
 * text.
 */
using System.Text;

namespace RALSAREL.Common.Helpers.Encryption
{
    public static class EncryptBuilder
    {
        static string builtInKey = @"<IV_KEY>";
        static string innerKey = @"<INNER_KEY>";
        public static string DecryptText(string textValue)
        {
            // A new instance on every call keeps each call's Encrypter settings apart from any
            // other call.
            Encrypter encrypter = new Encrypter();
            encrypter.BlowFish(innerKey);
            encrypter.IV = Encoding.ASCII.GetBytes(builtInKey);
            return encrypter.Decrypt_ECB(textValue);
        }

        public static string EncryptText(string textValue)
        {
            Encrypter encrypter = new Encrypter();
            encrypter.BlowFish(innerKey);
            encrypter.IV = Encoding.ASCII.GetBytes(builtInKey);
            return encrypter.Encrypt_ECB(textValue);
        }


    }
}
