/*
 * Encrypts and decrypts strings with AES in ECB mode with PKCS7 padding, using the UTF-8 bytes of
 * a shared static key, and carries the ciphertext as Base64. Decrypt only reverses Encrypt while
 * EncryptionKey stays the same between the two calls, and null or empty input is returned
 * unchanged.
 */
using System.Security.Cryptography;
using System.Text;

namespace Flow.Utilities
{
    internal static class StringExtensions
    {
        // the built-in key; an "encryptionKey" in Bootstrap.settings replaces it
        internal static string EncryptionKey = "KEY_PLACEHOLDER!";

        // Encryption
        public static string Encrypt(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            // The key's UTF-8 byte length must be 16, 24 or 32, otherwise assigning Key throws.
            byte[] keyArray = Encoding.UTF8.GetBytes(EncryptionKey);
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(value);

            // ECB uses no IV, so Decrypt can rebuild the matching transform from the key alone.
            AesCryptoServiceProvider aes = new()
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = aes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            aes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        // Decryption

        public static string Decrypt(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            byte[] keyArray = Encoding.UTF8.GetBytes(EncryptionKey);
            // Input that is not valid Base64 throws FormatException, and a wrong key or damaged
            // data typically fails padding removal with a CryptographicException.
            byte[] toDecryptArray = Convert.FromBase64String(value);

            AesCryptoServiceProvider aes = new()
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = aes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

            aes.Clear();

            return Encoding.UTF8.GetString(resultArray);
        }
    }
}
