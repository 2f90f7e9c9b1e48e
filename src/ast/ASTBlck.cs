/*
 * Pairs one block header with its per-channel sample data and reads or writes them back to back,
 * header first. The reading constructor gets the channel count from the caller. The number of
 * sample bytes per channel comes from the block's own header, so the header must be parsed before
 * the data.
 */
using libsmg.util;

namespace libsmg.ast
{
    public class ASTBlck
    {
        public ASTBlckHeader header;
        public ASTBlckData data;

        public ASTBlck(ASTBlckData d, uint b)
        {
            init(d, b);
        }

        public ASTBlck(EBinaryReader br, ushort c)
        {
            init(br, c);
        }

        private void init(EBinaryReader br, ushort c)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);

            header = new ASTBlckHeader(br);
            data = new ASTBlckData(br, c, header.blckSize);
        }

        private void init(ASTBlckData d, uint b)
        {
            header = new ASTBlckHeader(b);
            data = d;
        }

        public void writeStream(EBinaryWriter bw)
        {
            header.writeStream(bw);
            data.writeStream(bw);
        }
    }
}
