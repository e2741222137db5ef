/*
 * Reads a payload from a stream whose first byte is a flag stored inverted, followed by two
 * skipped bytes; the rest of the stream is read into a buffer that is bitwise inverted when flag
 * bit 0x20 is set.
 */
using System.IO;

namespace Activities
{
    class StreamDecoder
    {
        public StreamDecoder() { }

        internal static byte[] ReadPayload(long key, Stream stream)
        {
            byte flags = (byte)stream.ReadByte();
            flags = (byte)~flags;

            for (int i = 1; i < 3; i++)
                stream.ReadByte();

            byte[] buf = new byte[stream.Length - stream.Position];
            int size = stream.Read(buf, 0, buf.Length);
            if ((flags & 0x20) != 0)
                for (int i = 0; i < buf.Length; i++)
                    buf[i] = (byte)~buf[i];
            return buf;
        }
    }
}
