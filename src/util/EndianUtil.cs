/*
 * Reverses the byte order of 16- and 32-bit integers by masking out each byte and shifting it to
 * the mirrored position. Applying a swap twice returns the input.
 */
namespace libsmg.util
{
    public class EndianUtil
    {
        public static uint SwapEndiannessUInt32(uint u)
        {

            uint uint0 = (u >> 24) & 0xFF;
            uint uint1 = (u >> 16) & 0xFF;
            uint uint2 = (u >> 8) & 0xFF;
            uint uint3 = u & 0xFF;

            // For example, 0x12345678 becomes 0x78563412.
            return uint0 | (uint1 << 8) | (uint2 << 16) | (uint3 << 24);
            
        }

        public static int SwapEndiannessInt32(int a)
        {
            // The & 0xFF masks drop the sign bits that >> copies in for negative inputs.
            int int0 = (a >> 24) & 0xFF;
            int int1 = (a >> 16) & 0xFF;
            int int2 = (a >> 8) & 0xFF;
            int int3 = a & 0xFF;

            return int0 | (int1 << 8) | (int2 << 16) | (int3 << 24);
        }

        public static ushort SwapEndiannessUInt16(ushort u)
        {
            ushort uint0 = (ushort)((u >> 8) & 0xFF);
            ushort uint1 = (ushort)(u & 0xFF);

            return ((ushort)(uint0 | (uint1 << 8)));
        }

        public static short SwapEndiannessInt16(short s)
        {
            short int0 = (short)((s >> 8) & 0xFF);
            short int1 = (short)(s & 0xFF);
            return ((short)(int0 | (int1 << 8)));
        }
    }


}
