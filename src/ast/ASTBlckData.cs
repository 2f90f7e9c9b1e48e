/*
 * Holds one block's samples as a list of two-byte PCM16Block entries per channel. Channels sit one
 * after another in the stream, so reading fills channel 0 completely before channel 1. Writing
 * emits them in the same order with the bytes untouched.
 */
using System.Collections;
using System.Linq;
using libsmg.util;

namespace libsmg.ast
{
    public class ASTBlckData
    {
        public ArrayList[] channels;

        public ASTBlckData()
        {

        }

        public ASTBlckData(EBinaryReader br, ushort c, uint s)
        {
            init(br, c, s);
        }

        private void init(EBinaryReader br, ushort c, uint s)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);
            int i = 0;
            int j = 0;

            channels = new ArrayList[c];

            for(i = 0; i < c; i++)
            {
                channels[i] = new ArrayList();

                // s is the per-channel byte count: with s = 0x2760 each channel gets 0x13B0
                // entries, and an odd final byte is left unread.
                for(j = 0; j < s / 2; j++)
                {
                    // Bytes stay in file order, because the big-endian setting does not apply to
                    // ReadBytes.
                    channels[i].Add(new PCM16Block(br.ReadBytes(2)));
                    
                }
            }
        }

        public void writeStream(EBinaryWriter bw)
        {
            bw.setEndianness(EBinaryWriter.BIG_ENDIAN);
            int i = 0;
            int j = 0;

            for(i = 0; i < channels.Length; i++)
            {
                // The cast requires every list element to be a PCM16Block.
                PCM16Block[] tmp = (PCM16Block[])channels[i].ToArray(typeof(PCM16Block));

                for(j = 0; j < tmp.Length; j++)
                {
                    bw.Write(tmp[j].data);
                }
            }
        }
    }


}
