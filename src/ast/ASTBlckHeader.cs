/*
 * Reads and writes the fixed 0x20-byte header before each block: a four-byte magic, the
 * per-channel data size and 0x18 bytes of padding. Reading skips the magic without checking it,
 * while writing always emits MagicNumber.
 */
using libsmg.util;

namespace libsmg.ast
{
    public class ASTBlckHeader
    {
        public static readonly uint MagicNumber = 0x424C434B;
        public static readonly int Length = 0x20;
        public uint blckSize;
        public byte[] padding = new byte[0x18];

        public ASTBlckHeader(uint b)
        {
            init(b);
        }

        public ASTBlckHeader(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);
            
            // The magic value is discarded, not compared.
            br.ReadUInt32();
            blckSize = br.ReadUInt32();
            padding = br.ReadBytes(padding.Length);
            
        }

        private void init(uint b)
        {
            // b becomes the per-channel byte count that ASTBlckData reads and writes for each
            // channel.
            blckSize = b;
            int i = 0;

            for(i = 0; i < padding.Length; i++)
            {
                padding[i] = 0;
            }
        }

        public void writeStream(EBinaryWriter bw)
        {
            bw.setEndianness(EBinaryWriter.BIG_ENDIAN);

            bw.Write(MagicNumber);
            bw.Write(blckSize);
            bw.Write(padding);
        }
    }


}
