using System.Linq;
using libsmg.util;

namespace libsmg.ast
{
    public class ASTStream
    {
        //The header of the stream.
        private ASTHeader header;

        //The block data of the stream.
        private ASTBlck[] blcks;
        
        //Constructor that takes a header and a block data parameter.
        public ASTStream(ASTHeader h, ASTBlck[] b)
        {
            // Both objects are kept as references, so later changes by the caller show up in
            // writeStream.
            header = h;
            blcks = b;
        }

        //Constructor that takes a binary reader parameter.
        public ASTStream(EBinaryReader br)
        {
            init(br);
        }

        //Initializes a newly created ASTStream from the specified binary reader.
        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);

            header = new ASTHeader(br);
            
            int i = 0;
            // The count is estimated from the stream header. Each block then reads its own header,
            // so a short last block uses its own smaller blckSize.
            int j = header.estimateBlckCount();
            blcks = new ASTBlck[j];

            for (i = 0; i < j; i++)
            {
                blcks[i] = new ASTBlck(br, header.channelAmount);
            }
        }

        //Writes the ASTStream to the specified binary writer.
        public void writeStream(EBinaryWriter bw)
        {
            int i = 0;

            // The header is written before the blocks, mirroring init, so the output reads back
            // the same way.
            header.writeStream(bw);

            for (i = 0; i < blcks.Length; i++)
            {
                blcks[i].writeStream(bw);
            }
        }
    }
}
