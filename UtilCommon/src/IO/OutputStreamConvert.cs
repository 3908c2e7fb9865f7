/*
 * Writes values in Java DataOutputStream's big-endian format to a wrapped stream, as the
 * counterpart of InputStreamConvert. Numbers come from BitConverter in host order and are reversed
 * on little-endian hosts. Strings are encoded into a buffer first, so their byte length can be
 * written ahead of them.
 */
using System;
using System.IO;
using System.Text;

namespace UtilCommon.IO
{
    /// <summary>
    /// 按 Java DataOutputStream 的格式（大端）写数据
    /// </summary>
    public class OutputStreamConvert
    {
        private Stream stream;

        public OutputStreamConvert(Stream stream)
        {
            this.stream = stream;
        }

        public void WriteJavaByte(sbyte value)
        {
            stream.WriteByte((byte)value);
        }

        public void WriteJavaShort(short value)
        {
            WriteBigEndian(BitConverter.GetBytes(value));
        }

        public void WriteJavaLong(long value)
        {
            WriteBigEndian(BitConverter.GetBytes(value));
        }

        public void WriteJavaDouble(double value)
        {
            WriteBigEndian(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// 两字节长度加修改过的 UTF-8，null 按空串写
        /// </summary>
        public void WriteJavaUTF(string value)
        {
            MemoryStream body = new MemoryStream();
            foreach (char c in value ?? string.Empty)
            {
                // U+0000 is excluded here, so it falls to the two-byte branch as C0 80; this keeps
                // zero bytes out of the encoded body.
                if (c >= 0x0001 && c <= 0x007F)
                {
                    body.WriteByte((byte)c);
                }
                else if (c <= 0x07FF)
                {
                    body.WriteByte((byte)(0xC0 | ((c >> 6) & 0x1F)));
                    body.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
                else
                {
                    body.WriteByte((byte)(0xE0 | ((c >> 12) & 0x0F)));
                    body.WriteByte((byte)(0x80 | ((c >> 6) & 0x3F)));
                    body.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
            }
            // The check runs before anything reaches the stream, so an oversized string leaves the
            // output untouched.
            if (body.Length > 65535)
            {
                throw new IOException("UTF string too long");
            }
            // Lengths above 32767 become negative as a short but keep their bit pattern: a length
            // of 40000 is written as 9C 40.
            WriteJavaShort((short)(ushort)body.Length);
            body.WriteTo(stream);
        }

        private void WriteBigEndian(byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
