/*
 * Reads the header, then walks each section by peeking at its magic and size, parses only TXT2
 * sections, and jumps to the next section. If several TXT2 sections occur, txt2 keeps the last
 * one.
 */
using libsmg.util;

namespace libsmg.text
{
    public class MSBTStream
    {
        public MSBTHeader header;
        public TXT2Stream txt2;

        public MSBTStream(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);

            header = new MSBTHeader(br);
            int i = 0;

            for(i = 0; i < header.sectionCount; i++)
            {
                uint magic = br.ReadUInt32();
                uint size = br.ReadUInt32();
                // Rewinds so that TXT2Stream reads the section's own header.
                br.backup(8);
                long end = br.BaseStream.Position + 0x10 + size;

                if(magic == TXT2Stream.MagicNumber)
                {
                    txt2 = new TXT2Stream(br);
                }

                // Rounds up to the next 16-byte boundary of the stream, so end = 0x55 puts the
                // next section at 0x60.
                br.BaseStream.Position = (end + 15) / 16 * 16;
            }
        }
    }


}
