/*
 * Turns strings into Base64 Triple-DES ciphertext and back with one shared key, optionally
 * replaced by its MD5 hash. toHex builds a short dashed hex code from the hashed ciphertext.
 * Encrypt and Decrypt must get the same useHashing flag, because each flag gives a different key.
 */
using System.Text;
using System.Security.Cryptography;
using System.Configuration;
using System;

namespace EncryptDecrypt{
    public class Crypt{
        /// <summary>
        /// Its raw UTF-8 bytes are the unhashed key, so it must be 16 or 24 bytes long or setting
        /// Key throws.
        /// </summary>
        private static string static_key = "REPLACE_WITH_24_BYTE_KEY";

        public static string Encrypt(string toEncrypt){
            return Encrypt(toEncrypt, false);
        }
        public static string Encrypt(string toEncrypt, bool useHashing){
			byte[] keyArray;
			byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

			string on = static_key;
			if(useHashing){
		        MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
		        // MD5 gives 16 bytes, which is a valid Triple-DES key length whatever the key
		        // string is.
		        keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(on));
		        hashmd5.Clear();
	        }else{
                keyArray = UTF8Encoding.UTF8.GetBytes(on);
	        }

			TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
			tdes.Key = keyArray;
			tdes.Mode = CipherMode.ECB;
			tdes.Padding = PaddingMode.PKCS7;

			ICryptoTransform cTransform = tdes.CreateEncryptor();
			byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
			tdes.Clear();
			return Convert.ToBase64String(resultArray, 0, resultArray.Length);
		}


        public static string toHex(string toEncrypt){
            StringBuilder sbHex = new StringBuilder();
            string s = Encrypt(toEncrypt, true);
            int count = 0;
            foreach (char c in s){
                // Each Base64 character becomes two hex digits, with dashes after the second and
                // fourth; the 14-character cut keeps six characters, so "QUJDRE" gives
                // 5155-4A44-5245.
                sbHex.Append(((byte)c).ToString("X2"));
                count++;
                if(count == 2 || count == 4){
                    sbHex.Append("-");
                }
            }
            string h = sbHex.ToString();
            h = h.Substring(0, Math.Min(14, h.Length));
            return h;
        }

        public static string Decrypt(string cipherString){
            return Decrypt(cipherString, false);
        }
        public static string Decrypt(string cipherString, bool useHashing){
            if(cipherString == string.Empty){
                // Empty input returns a fixed string without touching the cipher.
                return "GalbeNixDefaultPW";
            }
			byte[] keyArray;
			byte[] toEncryptArray = Convert.FromBase64String(cipherString);
			
			string on = static_key;
			AppSettingsReader settingsReader = new AppSettingsReader();
			if(useHashing) {
				MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
				keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(on));
				hashmd5.Clear();
			}else{
                keyArray = UTF8Encoding.UTF8.GetBytes(on);
			}

			TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
			tdes.Key = keyArray;
			tdes.Mode = CipherMode.ECB;
			tdes.Padding = PaddingMode.PKCS7;

			ICryptoTransform cTransform = tdes.CreateDecryptor();

			byte[] resultArray = new byte[0];
			try {
				// A wrong key or bad padding is caught here and leaves resultArray empty, so an
				// empty string is returned; malformed Base64 above throws instead.
				resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
			} catch (Exception exc) {
				Console.WriteLine(exc.Message);
			}
			tdes.Clear();

			return UTF8Encoding.UTF8.GetString(resultArray);
		}

    }
	
}
