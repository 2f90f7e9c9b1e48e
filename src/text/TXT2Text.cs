/*
 * Reads one string of big-endian 16-bit units up to a zero terminator and splits it into plain
 * text units and inline modifiers. Each modifier's recorded position is the number of text units
 * read before it. As a result, getText returns the text with all modifiers removed, and
 * modifierPositions keeps where they were.
 */
using System;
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
            // The terminating zero is consumed but not stored, and a string that starts with zero
            // yields empty arrays.
            while((i = br.ReadUInt16()) != 0)
            {
                if(i == TXT2Modifier.LEADING_USHORT)
                {
                    addTextModifier(new TXT2Modifier(br), true);
                }
                else
                {
                    Array.Resize(ref textdata, textdata.Length + 1);
                    textdata[textdata.Length - 1] = i;
                }
            }
        }

        private void addTextModifier(TXT2Modifier t, bool usePosition)
        {
            Array.Resize(ref modifiers, modifiers.Length + 1);
            modifiers[modifiers.Length - 1] = t;

            if(usePosition)
            {
                Array.Resize(ref modifierPositions, modifierPositions.Length + 1);
                // For example, with units A, B, then a 0x000E modifier, then C, the recorded
                // position is 2.
                modifierPositions[modifierPositions.Length - 1] = (uint)textdata.Length;
            }
        }

        public string getText()
        {
            char[] c = new char[textdata.Length];
            int i = 0;

            for(i = 0; i < textdata.Length; i++)
            {
                // Each unit becomes one UTF-16 char, unchanged.
                c[i] = (char)textdata[i];
            }

            return new string(c);
        }
    }


}
