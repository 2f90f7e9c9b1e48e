using libsmg.util;

namespace libsmg.text
{
    public class MSBTStream
    {
        public MSBTHeader header;

        public MSBTStream(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {

        }
    }


}
