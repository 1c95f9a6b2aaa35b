/*
 * Encrypts UTF-8 text with TripleDES in ECB mode and PKCS7 padding under one class-wide key and
 * returns Base64; Decrypt runs the same steps backwards. Both sides must pass the same useHashing
 * value, because with hashing the key is the 16-byte MD5 digest of the key string and without it
 * the string's UTF-8 bytes are used as they are.
 */
using System;
using System.Security.Cryptography;
using System.Text;
namespace EnCryptDecrypt
{
    /// <summary>
    /// encrypt and decrypt strings with a static TripleDES key
    /// </summary>
    public class Crypt
    {
        /// <summary>
        /// static key for TripleDES encryption, optionally MD5 hashed.
        /// </summary>
        static string static_key = "REPLACE_WITH_24BYTE_KEY!";
        /// <summary>
        /// simplified access
        /// </summary>
        public static string Encrypt(string toEncrypt)
        {
            // useHashing is false, so the output decrypts with the one-argument Decrypt or with
            // Decrypt(s, false).
            return Encrypt(toEncrypt, false);
        }
        /// <summary>
        /// encrypt a string with static key
        /// </summary>
        public static string Encrypt( string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            string key = static_key;

            if(useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();
            }
            else
            {
                // Without hashing, the key string's UTF-8 bytes must number 16 or 24, or assigning
                // tdes.Key throws a CryptographicException.
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            // ECB takes no IV, so none is stored with the output and equal plaintexts under this
            // key give equal ciphertexts.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray=cTransform.TransformFinalBlock
                (toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        /// <summary>
        /// simplified access, wheter it is encrypted or not
        /// </summary>
        public static string Decrypt(string cipherString)
        {
            return Decrypt(cipherString, false);
        }
        /// <summary>
        /// decrypt clear using static key, throws exception
        /// </summary>
        public static string Decrypt( string cipherString, bool useHashing)
        {
            byte[] keyArray;
            // Text that is not valid Base64 throws a FormatException here; a wrong key or flag
            // usually ends in a CryptographicException from the padding check below.
            byte[] toDecryptArray = Convert.FromBase64String(cipherString);

            string key = static_key;

            if(useHashing)
            { 
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();
            }
            else
            {
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock
                (toDecryptArray, 0, toDecryptArray.Length);
            tdes.Clear();
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

    }
}
