/*
 * Reversibly scrambles text by XOR over its UTF-8 bytes and stores the result as Base64.
 */
using System;
using System.Text;

namespace Crypt.Util
{
    /// <summary>
    /// 本地缓存文件用的简单可逆变换
    /// </summary>
    public static class SimpleCrypt
    {
        private const byte Mask = 0x5A;

        public static string EncryptionStr(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            for (int i = 0; i < bytes.Length; i++)
            {
                // The mask cycles with period 7: byte 0 uses 0x5A, byte 1 uses 0x5B, byte 6 uses
                // 0x60, and byte 7 uses 0x5A again. XOR is its own inverse, so DecryptionStr
                // repeats this loop.
                bytes[i] = (byte)(bytes[i] ^ (Mask + i % 7));
            }
            return Convert.ToBase64String(bytes);
        }

        public static string DecryptionStr(string text)
        {
            // Null decodes as an empty string. Text that is not Base64 throws FormatException.
            byte[] bytes = Convert.FromBase64String(text ?? string.Empty);
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(bytes[i] ^ (Mask + i % 7));
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
