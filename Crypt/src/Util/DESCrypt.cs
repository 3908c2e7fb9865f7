/*
 * Encrypts text to Base64 and back with DES under a fixed key and IV built into the class. The
 * text is converted to UTF-8 before encryption.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Crypt.Util
{
    /// <summary>
    /// DES 加解密（密码在报文中传输时使用），结果为 Base64 文本
    /// </summary>
    public static class DESCrypt
    {
        /// <summary>
        /// Eight ASCII characters give the 8-byte key DES requires. The IV below is likewise one
        /// 8-byte block.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("Zv8kQ2mT");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("p3Lx9WcR");

        /// <summary>
        /// 加密，null 或空串原样返回
        /// </summary>
        public static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return plainText;
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = des.CreateEncryptor(Key, IV))
            {
                byte[] input = Encoding.UTF8.GetBytes(plainText);
                // With the provider's default CBC mode and PKCS7 padding, input is padded to whole
                // 8-byte blocks: 5 bytes become 8, which Base64 writes as 12 characters.
                return Convert.ToBase64String(transform.TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>
        /// 解密，null 或空串原样返回
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return cipherText;
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = des.CreateDecryptor(Key, IV))
            {
                // Text that is not Base64 throws FormatException. Ciphertext made with other
                // settings usually fails the padding check with CryptographicException.
                byte[] input = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
