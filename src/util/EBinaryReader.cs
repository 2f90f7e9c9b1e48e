/*
 * Extends BinaryReader, which always decodes little-endian, with a switchable byte order for 16-
 * and 32-bit integers. In big-endian mode each value is read normally and then byte-swapped. The
 * mode persists on the shared reader, so each reading class calls setEndianness itself before it
 * reads. Other reads such as ReadBytes are not affected.
 */
using System.IO;

namespace libsmg.util
{
    public class EBinaryReader : BinaryReader
    {
        public static readonly int LITTLE_ENDIAN = 0x0;
        public static readonly int BIG_ENDIAN = 0x1;

        /// <summary>
        /// Starts little-endian until setEndianness is called, and any value other than
        /// LITTLE_ENDIAN is treated as big-endian.
        /// </summary>
        private int endianness = LITTLE_ENDIAN;

        public EBinaryReader(FileStream fs) :
            base(fs)
        {
            
        }

        public void setEndianness(int a)
        {
            endianness = a;
        }

        /// <summary>
        /// Moves the stream back by a bytes, which MSBTStream uses to re-read a section header
        /// after peeking at it.
        /// </summary>
        public void backup(int a)
        {
            this.BaseStream.Position = this.BaseStream.Position - a;
        }

        public override uint ReadUInt32()
        {
            if(endianness == LITTLE_ENDIAN)
            {
                return base.ReadUInt32();
            }
            else
            {
                return EndianUtil.SwapEndiannessUInt32(base.ReadUInt32());
            }
        }

        public override int ReadInt32()
        {
            if (endianness == LITTLE_ENDIAN)
            {
                return base.ReadInt32();
            }
            else
            {
                return EndianUtil.SwapEndiannessInt32(base.ReadInt32());
            }
        }

        public override ushort ReadUInt16()
        {
            if (endianness == LITTLE_ENDIAN)
            {
                return base.ReadUInt16();
            }
            else
            {
                return EndianUtil.SwapEndiannessUInt16(base.ReadUInt16());
            }
        }

        public override short ReadInt16()
        {
            if (endianness == LITTLE_ENDIAN)
            {
                return base.ReadInt16();
            }
            else
            {
                return EndianUtil.SwapEndiannessInt16(base.ReadInt16());
            }
        }

        
    }


}
