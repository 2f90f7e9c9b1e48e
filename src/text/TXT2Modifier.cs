/*
 * Parses one inline modifier that follows a 0x000E unit in TXT2 text. One ushort is discarded,
 * then a type is read, and the type fixes how many further ushorts belong to the modifier. Every
 * value is read big-endian and kept in private fields.
 */
using libsmg.util;

namespace libsmg.text
{
    public class TXT2Modifier
    {
        public static readonly ushort LEADING_USHORT = 0x000E;
        public static readonly ushort TYPE_0 = 0x0000;
        public static readonly ushort TYPE_1 = 0x0001;
        public static readonly ushort TYPE_2 = 0x0002;
        public static readonly ushort TYPE_3 = 0x0003;
        public static readonly ushort TYPE_4 = 0x0004;
        public static readonly ushort TYPE_5 = 0x0005;
        public static readonly ushort TYPE_6 = 0x0006;

        private ushort type;
        private ushort[] data;

        public TXT2Modifier(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);

            // Skipped before the type and not compared to anything.
            br.ReadUInt16();
            type = br.ReadUInt16();
            // Types 0 through 6 map to 3, 0, 1, 3, 2, 3 and 6 data words. Any other type gives -1,
            // which reads nothing more and leaves data null, so TXT2Text reads the following units
            // as text.
            int i = getDataLengthByType(type);

            if(i >= 0)
            {
                data = new ushort[i];

                for(i = 0; i < data.Length; i++)
                {
                    data[i] = br.ReadUInt16();
                }
            }
            
        }

        private int getDataLengthByType(ushort t)
        {
            int a = -1;

            if(t == TYPE_0)
            {
                a = 3;
            }
            else if(t == TYPE_1)
            {
                a = 0;
            }
            else if(t == TYPE_2)
            {
                a = 1;
            }
            else if(t == TYPE_3)
            {
                a = 3;
            }
            else if(t == TYPE_4)
            {
                a = 2;
            }
            else if(t == TYPE_5)
            {
                a = 3;
            }
            else if(t == TYPE_6)
            {
                a = 6;
            }
            
            return a;
        }
    }


}
