using System.Security.Cryptography;
using System.Text;

namespace Flow.Utilities
{
    internal static class StringExtensions
    {
        // the built-in key; an "encryptionKey" in Bootstrap.settings replaces it
        internal static string s_Encstr = "KEY_PLACEHOLDER!";

        // Encryption
        public static string Encrypt(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            byte[] keyArray = Encoding.UTF8.GetBytes(s_Encstr);
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(value);

            AesCryptoServiceProvider rDel = new()
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            rDel.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        // Decryption

        public static string Decrypt(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            byte[] keyArray = Encoding.UTF8.GetBytes(s_Encstr);
            byte[] toEncryptArray = Convert.FromBase64String(value);

            AesCryptoServiceProvider rDel = new()
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            rDel.Clear();

            return Encoding.UTF8.GetString(resultArray);
        }
    }
}
