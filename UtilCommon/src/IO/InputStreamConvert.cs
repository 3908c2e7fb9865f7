/*
 * Reads big-endian values written in Java DataOutputStream format from a wrapped stream. Every
 * reader goes through ReadBytes, which loops until the exact count has arrived or throws
 * EndOfStreamException when the stream ends first. The numeric readers reverse those bytes on
 * little-endian hosts before BitConverter decodes them. The stream position advances with each
 * call, so values must be read in the order they were written.
 */
using System;
using System.IO;
using System.Text;

namespace UtilCommon.IO
{
    /// <summary>
    /// 按 Java DataInputStream 的格式（大端）读数据
    /// </summary>
    public class InputStreamConvert
    {
        private Stream stream;

        public InputStreamConvert(Stream stream)
        {
            this.stream = stream;
        }

        public sbyte ReadJavaByte()
        {
            return (sbyte)ReadBigEndian(1)[0];
        }

        public short ReadJavaShort()
        {
            return BitConverter.ToInt16(ReadBigEndian(2), 0);
        }

        public long ReadJavaLong()
        {
            return BitConverter.ToInt64(ReadBigEndian(8), 0);
        }

        public double ReadJavaDouble()
        {
            return BitConverter.ToDouble(ReadBigEndian(8), 0);
        }

        /// <summary>
        /// 两字节长度加修改过的 UTF-8
        /// </summary>
        public string ReadJavaUTF()
        {
            byte[] lengthBytes = ReadBigEndian(2);
            // The prefix counts the bytes of the encoded body, not its characters, and is read
            // unsigned: the bytes FF FF give 65535 rather than -1.
            int length = (ushort)BitConverter.ToInt16(lengthBytes, 0);
            byte[] body = ReadBytes(length);
            StringBuilder sb = new StringBuilder(length);
            int i = 0;
            while (i < length)
            {
                int b = body[i];
                if ((b & 0x80) == 0)
                {
                    sb.Append((char)b);
                    i += 1;
                }
                else if ((b & 0xE0) == 0xC0)
                {
                    // Two-byte form, e.g. C3 A9 gives (0x03 << 6) | 0x29 = 0xE9, the character é.
                    // This branch also turns C0 80 back into U+0000.
                    sb.Append((char)(((b & 0x1F) << 6) | (body[i + 1] & 0x3F)));
                    i += 2;
                }
                else
                {
                    // Any other lead byte is taken as a three-byte form holding 4+6+6 bits.
                    // Supplementary characters arrive as two such sequences, one per surrogate.
                    sb.Append((char)(((b & 0x0F) << 12) | ((body[i + 1] & 0x3F) << 6) | (body[i + 2] & 0x3F)));
                    i += 3;
                }
            }
            return sb.ToString();
        }

        private byte[] ReadBigEndian(int count)
        {
            byte[] bytes = ReadBytes(count);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        private byte[] ReadBytes(int count)
        {
            byte[] bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(bytes, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return bytes;
        }
    }
}
