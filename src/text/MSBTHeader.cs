/*
 * Consumes a 32-byte big-endian header and keeps only the section count, reading and discarding
 * every other field, including the first eight bytes.
 */
using libsmg.util;

namespace libsmg.text
{
    public class MSBTHeader
    {
        public static readonly uint MagicNumber = 0x4D534254;
        public ushort sectionCount;

        public MSBTHeader(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);

            // 8 + 2 + 2 + 2 + 2 + 2 + 4 + 10 bytes make up the 32 read here.
            br.ReadBytes(8);
            br.ReadUInt16();
            br.ReadUInt16();
            br.ReadUInt16();
            sectionCount = br.ReadUInt16();
            br.ReadUInt16();
            br.ReadUInt32();
            br.ReadBytes(10);
        }
    }


}
