/*
 * Loads a byte table once from an embedded resource through StreamDecoder, then returns strings
 * stored at given offsets as a length prefix followed by UTF-16 little-endian bytes.
 */
using System;
using System.Text;
using System.IO;

namespace Activities
{
    class StringDecoder
    {
        /// <summary>
        /// The resource name is kept in base64 and decoded as UTF-8 before the lookup.
        /// </summary>
        static StringDecoder()
        {
            if (decodedBytes == null)
            {
                string t = "UGFzc3dvcmRTYXZlciQ=";
                byte[] d = Convert.FromBase64String(t);
                t = System.Text.Encoding.UTF8.GetString(d, 0, d.Length);
                Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(t);
                decodedBytes = StreamDecoder.ReadPayload(97, s);
            }
        }

        internal static byte[] decodedBytes;

        /// <summary>
        /// A clear high bit means a one-byte length; high bit set with 0x40 clear means a two-byte
        /// 15-bit length, so 0x81 0x02 gives 0x102, which is 258; both bits set mean a four-byte
        /// 30-bit length.
        /// </summary>
        internal static string DecodeString(int index)
        {
            int flags = decodedBytes[index++];
            int output_len = 0;
            if ((flags & 0x80) == 0)
            {
                output_len = flags;
            }
            else if ((flags & 0x40) == 0)
            {
                output_len = ((flags & ~0x80) << 8);
                output_len |= (decodedBytes[index++]);
            }
            else
            {
                output_len = ((flags & ~0xC0) << 24);
                output_len |= (decodedBytes[index++] << 16);
                output_len |= (decodedBytes[index++] << 8);
                output_len |= decodedBytes[index++];
            }

            if (output_len < 1)
                return string.Empty;
            // The length counts bytes, so 258 bytes decode to 129 characters.
            string s = System.Text.Encoding.Unicode.GetString(decodedBytes, index, output_len);
            return s;
        }
    }
}
