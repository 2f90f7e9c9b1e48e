/*
 * Parses a TXT2 section: a 16-byte section header whose second word is the section size, then a
 * count, a table of offsets and zero-terminated strings. Each offset is measured from the count
 * field, so start is taken just before the count is read.
 */
using libsmg.util;

namespace libsmg.text
{
    public class TXT2Stream
    {
        public static readonly uint MagicNumber = 0x54585432;
        public uint streamSize;
        public TXT2Text[] texts;

        public TXT2Stream(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);
            br.ReadUInt32();
            streamSize = br.ReadUInt32();
            br.ReadUInt32();
            br.ReadUInt32();
            long start = br.BaseStream.Position;
            texts = new TXT2Text[br.ReadUInt32()];
            uint[] offsets = new uint[texts.Length];
            int i = 0;

            for(i = 0; i < offsets.Length; i++)
            {
                offsets[i] = br.ReadUInt32();
            }

            for(i = 0; i < texts.Length; i++)
            {
                // Entries are visited in table order by jumping to each offset, so the reader ends
                // just past the last string parsed.
                br.BaseStream.Position = start + offsets[i];
                texts[i] = new TXT2Text(br);
            }
        }
    }
}
