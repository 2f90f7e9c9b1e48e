/*
 * Reads and writes the 0x40-byte big-endian stream header field by field in one fixed order, and
 * works out from it how many blocks follow. Reading skips the leading magic without checking it,
 * while writing always emits MagicNumber. Because of this, the field order in init and writeStream
 * must stay identical for a round trip.
 */
using libsmg.util;

namespace libsmg.ast
{
    public class ASTHeader
    {
        /// <summary>
        /// Matches the fields: three uints including the magic, two ushorts and twelve more uints
        /// add up to 0x40 bytes.
        /// </summary>
        public static readonly int Length = 0x40;
        public static readonly uint MagicNumber = 0x5354524D;
        public static readonly uint BLCKSIZE_DEFAULT = 0x2760;
        
        public uint dataSize;
        public uint unknown1;
        public ushort channelAmount;
        public ushort unknown2;
        public uint samplingRate;
        public uint sampleAmount;
        public uint loopStart;
        public uint sampleAmount2;
        public uint blckSize;
        public uint unknown3;
        public uint unknown4;
        public uint unknown5;
        public uint unknown6;
        public uint unknown7;
        public uint unknown8;
        public uint unknown9;

        public ASTHeader() { }

        public ASTHeader(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);

            br.ReadUInt32();
            dataSize = br.ReadUInt32();
            unknown1 = br.ReadUInt32();
            channelAmount = br.ReadUInt16();
            unknown2 = br.ReadUInt16();
            samplingRate = br.ReadUInt32();
            sampleAmount = br.ReadUInt32();
            loopStart = br.ReadUInt32();
            sampleAmount2 = br.ReadUInt32();
            blckSize = br.ReadUInt32();
            unknown3 = br.ReadUInt32();
            unknown4 = br.ReadUInt32();
            unknown5 = br.ReadUInt32();
            unknown6 = br.ReadUInt32();
            unknown7 = br.ReadUInt32();
            unknown8 = br.ReadUInt32();
            unknown9 = br.ReadUInt32();
        }

        /// <summary>
        /// Returns true when dataSize is not a whole multiple of one full block, which is a
        /// 0x20-byte block header plus blckSize bytes for every channel.
        /// </summary>
        public bool usesIncompleteBlck()
        {
            uint fullBlckSize = (uint)(ASTBlckHeader.Length + blckSize * channelAmount);
            if((dataSize % fullBlckSize) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rounds dataSize up to whole blocks. For example, blckSize 0x2760 with 2 channels gives
        /// 0x4EE0 per block, so dataSize 0x9DC0 yields 2 and 0x9DC1 yields 3. ASTStream sizes its
        /// block array with this count.
        /// </summary>
        public int estimateBlckCount()
        {
            uint fullBlckSize = (uint)(ASTBlckHeader.Length + blckSize * channelAmount);
            int mod = 0;

            if((dataSize % fullBlckSize) > 0)
            {
                mod = 1;
            }

            return (int)(dataSize / fullBlckSize) + mod;
        }

        public void writeStream(EBinaryWriter bw)
        {
            bw.setEndianness(EBinaryWriter.BIG_ENDIAN);

            bw.Write(MagicNumber);
            bw.Write(dataSize);
            bw.Write(unknown1);
            // channelAmount and unknown2 are written as ushorts, keeping the 16-bit layout used
            // when reading.
            bw.Write(channelAmount);
            bw.Write(unknown2);
            bw.Write(samplingRate);
            bw.Write(sampleAmount);
            bw.Write(loopStart);
            bw.Write(sampleAmount2);
            bw.Write(blckSize);
            bw.Write(unknown3);
            bw.Write(unknown4);
            bw.Write(unknown5);
            bw.Write(unknown6);
            bw.Write(unknown7);
            bw.Write(unknown8);
            bw.Write(unknown9);
        }
    }


}
