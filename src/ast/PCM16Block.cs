/*
 * Wraps the raw bytes of one sample and can reverse their order. For the usual two bytes this
 * swaps them, and byteswap replaces data with a new array.
 */
namespace libsmg.ast
{
    public class PCM16Block
    {
        public byte[] data;

        public PCM16Block(byte[] b)
        {
            data = b;
        }

        public void byteswap()
        {
            int i = 0;
            byte[] tmp = new byte[data.Length];

            for(i = 0; i < data.Length; i++)
            {
                tmp[i] = data[data.Length - i - 1];
            }

            data = tmp;
        }
    }


}
