/*
 * Converts text to and from Base64 via Triple DES in ECB mode with PKCS7 padding, all keyed by the
 * shared static_key field. Encrypt UTF-8 encodes the text, encrypts it and Base64-encodes the
 * result, while Decrypt undoes those steps in reverse. Both calls must get the same useHashing
 * flag, since it picks the key bytes, and a mismatch fails or returns wrong text.
 */
namespace EnCryptDecrypt
{
    using System;
    using System.Configuration;
    using System.Security.Cryptography;
    using System.Text;

    public class Crypt
    {
        /// <summary>
        /// Sole key source for both directions, so changing it leaves earlier ciphertext
        /// unreadable.
        /// </summary>
        private static string static_key = "REPLACE_WITH_24CHAR_KEY!";

        public static string Decrypt(string cipherString)
        {
            return Decrypt(cipherString, false);
        }

        public static string Decrypt(string cipherString, bool useHashing)
        {
            byte[] key;
            // Throws FormatException on input that is not valid Base64.
            byte[] toDecryptArray = Convert.FromBase64String(cipherString);
            string s = static_key;
            AppSettingsReader reader = new AppSettingsReader();
            if (useHashing)
            {
                MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
                // MD5 gives 16 bytes, which TripleDES accepts as a two-part key.
                key = provider.ComputeHash(Encoding.UTF8.GetBytes(s));
                provider.Clear();
            }
            else
            {
                // Unhashed, the UTF-8 byte count must be 16 or 24, or assigning Key throws.
                key = Encoding.UTF8.GetBytes(s);
            }
            TripleDESCryptoServiceProvider provider2 = new TripleDESCryptoServiceProvider
            {
                Key = key,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            // A wrong key or altered data usually throws CryptographicException here when the
            // padding is checked.
            byte[] bytes = provider2.CreateDecryptor().TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
            provider2.Clear();
            return Encoding.UTF8.GetString(bytes);
        }

        public static string Encrypt(string toEncrypt)
        {
            return Encrypt(toEncrypt, false);
        }

        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] key;
            byte[] bytes = Encoding.UTF8.GetBytes(toEncrypt);
            string s = static_key;
            if (useHashing)
            {
                MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
                key = provider.ComputeHash(Encoding.UTF8.GetBytes(s));
                provider.Clear();
            }
            else
            {
                key = Encoding.UTF8.GetBytes(s);
            }
            TripleDESCryptoServiceProvider provider2 = new TripleDESCryptoServiceProvider
            {
                Key = key,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            // PKCS7 always adds 1 to 8 bytes, so 5 input bytes give 8 and 8 give 16.
            byte[] inArray = provider2.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length);
            provider2.Clear();
            return Convert.ToBase64String(inArray, 0, inArray.Length);
        }
    }
}
