/*
 * Encrypts and decrypts strings with DES using a fixed key and IV held in the class. The result is
 * text as Base64, so it can be stored in configuration files. Encrypt and Decrypt use the same key
 * and IV, so only text produced by Encrypt can be reversed by Decrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Selnovia.Common
{
    /// <summary>
    /// DES加密解密(配置文件中的连接字符串)
    /// </summary>
    public static class DESEncrypt
    {
        /// <summary>
        /// DES needs exactly 8 bytes for both key and IV, so each ASCII text must stay 8 characters
        /// long. Changing either value makes all previously encrypted values impossible to decrypt.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("SelnKey8");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("SelnIV08");

        public static string Encrypt(string str_text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform tr = des.CreateEncryptor(Key, IV))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(str_text);
                return Convert.ToBase64String(tr.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string Decrypt(string str_text)
        {
            if (string.IsNullOrEmpty(str_text))
            {
                return "";
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform tr = des.CreateDecryptor(Key, IV))
            {
                // Non-Base64 input throws FormatException. Ciphertext made with another key fails
                // padding removal and throws a CryptographicException.
                byte[] bytes = Convert.FromBase64String(str_text);
                return Encoding.UTF8.GetString(tr.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
