using libsmg.util;

namespace libsmg.text
{
    public class MSBTHeader
    {
        public static readonly uint MagicNumber = 0x4D534254;

        public MSBTHeader(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {

        }
    }


}
