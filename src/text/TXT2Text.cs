using libsmg.util;

namespace libsmg.text
{
    public class TXT2Text
    {
        private ushort[] textdata;
        private TXT2Modifier[] modifiers;
        private uint[] modifierPositions;

        public TXT2Text(EBinaryReader br)
        {
            init(br);
        }

        private void init(EBinaryReader br)
        {
            br.setEndianness(EBinaryReader.BIG_ENDIAN);
            textdata = new ushort[0];
            modifiers = new TXT2Modifier[0];
            modifierPositions = new uint[0];
            ushort i;
            while((i = br.ReadUInt16()) != 0)
            {
                if(i == TXT2Modifier.LEADING_USHORT)
                {
                    TXT2Modifier tmp = new TXT2Modifier(br);
                }
            }
        }

        private void addTextModifier(TXT2Modifier t, bool usePosition)
        {
            
        }
    }


}
