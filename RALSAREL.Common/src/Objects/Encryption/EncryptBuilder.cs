/*
 * Encrypts and decrypts strings through an Encrypter. Each call builds a new instance, applies the
 * two static strings through BlowFish and IV, then runs the matching ECB method, so no state
 * carries over between calls.
 */
using System.Text;

namespace RALSAREL.Common.Objects.Encryption
{
    public static class EncryptBuilder
    {
        static string builtInKey = "IV_PLACEHOLDER";
        static string innerKey = "KEY_PLACEHOLDER";


        public static string DecryptText(string textValue)
        {
            Encrypter _encrypter = new Encrypter();
            _encrypter.BlowFish(innerKey);
            _encrypter.IV = Encoding.ASCII.GetBytes(builtInKey);

            return _encrypter.Decrypt_ECB(textValue);
        }

        public static string EncryptText(string textValue)
        {
            Encrypter _encrypter = new Encrypter();
            _encrypter.BlowFish(innerKey);
            _encrypter.IV = Encoding.ASCII.GetBytes(builtInKey);

            return _encrypter.Encrypt_ECB(textValue);
        }
    }
}
