using libsmg.util;

namespace libsmg.text
{
    public class TXT2Stream
    {
        public static readonly uint MagicNumber = 0x54585432;
        public uint streamSize;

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
            br.ReadUInt32();
        }
    }
}
