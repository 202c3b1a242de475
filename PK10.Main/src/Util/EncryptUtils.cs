using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace PK10.Main.Util
{
    /// <summary>
    /// DES (key and IV = the 8-char key, Base64 text) of the server protocol, Base64, \uXXXX escapes and MD5.
    /// </summary>
    public class EncryptUtils
    {
        public static string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                byte[] key = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] input = Encoding.UTF8.GetBytes(encryptString);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, key), CryptoStreamMode.Write))
                    {
                        cs.Write(input, 0, input.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// "" when the text is no DES/Base64 of this key.
        /// </summary>
        public static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] key = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] input = Convert.FromBase64String(decryptString);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, key), CryptoStreamMode.Write))
                    {
                        cs.Write(input, 0, input.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string StringToBase64(string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str ?? ""));
        }

        /// <summary>
        /// "" when the text is no Base64.
        /// </summary>
        public static string Base64ToString(string str)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(str));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Each character as \uXXXX.
        /// </summary>
        public static string ToUnicodeString(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str ?? "")
            {
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
            return sb.ToString();
        }

        public static string FromUnicodeString(string str)
        {
            return Regex.Replace(str ?? "", @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        /// <summary>
        /// MD5 of the UTF-8 text, 32 lower-case hex digits.
        /// </summary>
        public static string GetMd5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
