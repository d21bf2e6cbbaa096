using System;
using System.IO;
using System.Text;

namespace dramezo
{
    /// <summary>
    /// Compressed RTF (MS-OXRTFCP): the LZFu form and the uncompressed MELA form.
    /// </summary>
    public class Lzfu
    {
        private const uint CompressedType = 0x75465A4C;
        private const uint UncompressedType = 0x414C454D;

        /// <summary>
        /// The dictionary's initial content, fixed by MS-OXRTFCP 2.1.2.1.
        /// </summary>
        private const string Prebuffer = "{\\rtf1\\ansi\\mac\\deff0\\deftab720{\\fonttbl;}{\\f0\\fnil \\froman \\fswiss \\fmodern \\fscript \\fdecor MS Sans SerifSymbolArialTimes New RomanCourier{\\colortbl\\red0\\green0\\blue0\r\n\\par \\pard\\plain\\f0\\fs20\\b\\i\\u\\tab\\tx";

        /// <summary>
        /// Decompresses a compressed RTF stream (16-byte header, then the data) to RTF text, byte for
        /// character (Latin-1). Throws on an unknown stream type.
        /// </summary>
        public string Lzfu_decomress(byte[] data)
        {
            // compSize counts the bytes after its own 4-byte field, hence compSize + 4. End is
            // clamped to the buffer so a truncated stream can't be read past.
            int compSize = BitConverter.ToInt32(data, 0);
            int rawSize = BitConverter.ToInt32(data, 4);
            uint compType = BitConverter.ToUInt32(data, 8);
            int end = Math.Min(data.Length, compSize + 4);
            Encoding latin1 = Encoding.GetEncoding(28591);
            if (compType == UncompressedType)
            {
                return latin1.GetString(data, 16, Math.Min(rawSize, data.Length - 16));
            }
            if (compType != CompressedType)
            {
                throw new InvalidDataException();
            }
            byte[] dictionary = new byte[4096];
            // Writing starts right after the prebuffer, and the dictionary index wraps at 4096 (&
            // 0xFFF).
            int write = latin1.GetBytes(Prebuffer, 0, Prebuffer.Length, dictionary, 0);
            MemoryStream output = new MemoryStream(Math.Max(rawSize, 0));
            int pos = 16;
            while (pos < end)
            {
                int control = data[pos++];
                // Control bits are read from the lowest first. A clear bit means one literal byte
                // and a set bit means a 2-byte reference.
                for (int bit = 0; bit < 8 && pos < end; bit++)
                {
                    if ((control & (1 << bit)) == 0)
                    {
                        output.WriteByte(data[pos]);
                        dictionary[write] = data[pos++];
                        write = (write + 1) & 0xFFF;
                        continue;
                    }
                    if (pos + 1 >= end)
                    {
                        pos = end;
                        break;
                    }
                    // The reference is big-endian: its upper 12 bits are the offset and its lower
                    // 4 bits are the length minus 2. For 0x1234, the offset is 0x123 and the
                    // length is 6.
                    int reference = (data[pos] << 8) | data[pos + 1];
                    pos += 2;
                    int offset = reference >> 4;
                    // A reference pointing at the current write position marks the end of the
                    // compressed data.
                    if (offset == write)
                    {
                        pos = end;
                        break;
                    }
                    int length = (reference & 0xF) + 2;
                    // Copying one byte at a time lets a reference overlap bytes it has just
                    // written, which repeats them.
                    for (int i = 0; i < length; i++)
                    {
                        byte b = dictionary[(offset + i) & 0xFFF];
                        output.WriteByte(b);
                        dictionary[write] = b;
                        write = (write + 1) & 0xFFF;
                    }
                }
            }
            // The output is cut to rawSize, and a negative rawSize gives an empty string.
            // GetBuffer can be longer than Length, so Length is the bound.
            return latin1.GetString(output.GetBuffer(), 0, (int)Math.Min(output.Length, Math.Max(rawSize, 0)));
        }
    }
}
