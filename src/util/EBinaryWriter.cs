/*
 * Mirrors EBinaryReader for output. When big-endian mode is set, 16- and 32-bit integers are
 * byte-swapped before BinaryWriter writes them little-endian, which produces big-endian bytes.
 * Byte arrays and other types pass through unchanged, which is why sample data and padding are
 * written raw.
 */
using System.IO;

namespace libsmg.util
{
    public class EBinaryWriter : BinaryWriter
    {
        public static readonly int LITTLE_ENDIAN = 0x0;
        public static readonly int BIG_ENDIAN = 0x1;

        /// <summary>
        /// Any value other than LITTLE_ENDIAN selects swapping.
        /// </summary>
        private int endianness = LITTLE_ENDIAN;

        public EBinaryWriter(FileStream fs) : base(fs)
        {

        }

        public void setEndianness(int a)
        {
            endianness = a;
        }

        public override void Write(uint u)
        {
            // Compares against the reader's constant, which has the same value as this class's
            // LITTLE_ENDIAN.
            if(endianness == EBinaryReader.LITTLE_ENDIAN)
            {
                base.Write(u);
            }
            else
            {
                base.Write(EndianUtil.SwapEndiannessUInt32(u));
            }
        }

        public override void Write(int u)
        {
            if (endianness == EBinaryReader.LITTLE_ENDIAN)
            {
                base.Write(u);
            }
            else
            {
                base.Write(EndianUtil.SwapEndiannessInt32(u));
            }
        }

        public override void Write(ushort u)
        {
            if (endianness == EBinaryReader.LITTLE_ENDIAN)
            {
                base.Write(u);
            }
            else
            {
                base.Write(EndianUtil.SwapEndiannessUInt16(u));
            }
        }

        public override void Write(short u)
        {
            if (endianness == EBinaryReader.LITTLE_ENDIAN)
            {
                base.Write(u);
            }
            else
            {
                base.Write(EndianUtil.SwapEndiannessInt16(u));
            }
        }

        
    }


}
