/*
 * Tests MSBT parsing on files written by hand in big-endian order. One file holds a header, an
 * LBL1 section and a TXT2 section. The other holds a single text whose modifiers getText must
 * leave out.
 */
using System.IO;
using System.Text;
using libsmg.text;
using libsmg.util;
using Xunit;

namespace libsmg.Tests
{
    public class MSBTTests
    {
        private static void writeUShorts(EBinaryWriter bw, params ushort[] u)
        {
            int i = 0;

            for (i = 0; i < u.Length; i++)
            {
                bw.Write(u[i]);
            }
        }

        [Fact]
        public void readsTheTextsOfTheTXT2Section()
        {
            string path = Path.GetTempFileName();

            using (EBinaryWriter bw = new EBinaryWriter(new FileStream(path, FileMode.Create)))
            {
                bw.setEndianness(EBinaryWriter.BIG_ENDIAN);
                bw.Write(Encoding.ASCII.GetBytes("MsgStdBn"));
                writeUShorts(bw, 0xFEFF, 0, 0x0103, 2, 0);
                bw.Write((uint)0x70);
                bw.Write(new byte[10]);

                bw.Write(Encoding.ASCII.GetBytes("LBL1"));
                bw.Write((uint)7);
                bw.Write(new byte[8]);
                // Seven bytes of data, matching the section size of 7, are padded with 0xAB up to
                // 16 bytes.
                bw.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB });

                bw.Write(Encoding.ASCII.GetBytes("TXT2"));
                // 40 covers the 4-byte count, the two 4-byte offsets and both texts: 12 + 12 + 16.
                bw.Write((uint)40);
                bw.Write(new byte[8]);
                bw.Write((uint)2);
                // Offsets count from the start of the section data. The first text follows the
                // 12-byte table, and the second follows the 12 bytes of Hello and its terminator.
                bw.Write((uint)12);
                bw.Write((uint)24);
                writeUShorts(bw, 'H', 'e', 'l', 'l', 'o', 0);
                // 0x000E starts a modifier; after its two ushorts, one ushort of data (0x0007) is
                // skipped, leaving ABc.
                writeUShorts(bw, 'A', 0x000E, 0x0000, 0x0002, 0x0007, 'B', 'c', 0);
                bw.Write(new byte[] { 0xAB, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB, 0xAB });
            }

            using (EBinaryReader br = new EBinaryReader(new FileStream(path, FileMode.Open)))
            {
                MSBTStream m = new MSBTStream(br);
                Assert.Equal(2, m.txt2.texts.Length);
                Assert.Equal("Hello", m.txt2.texts[0].getText());
                Assert.Equal("ABc", m.txt2.texts[1].getText());
            }

            File.Delete(path);
        }

        [Fact]
        public void modifiersTakeTheDataOfTheirType()
        {
            string path = Path.GetTempFileName();

            using (EBinaryWriter bw = new EBinaryWriter(new FileStream(path, FileMode.Create)))
            {
                bw.setEndianness(EBinaryWriter.BIG_ENDIAN);
                // Type 6 is followed by six ushorts of data and type 9 by none. If those lengths
                // were misread, data values would appear in the text, or y would be skipped,
                // instead of xyz.
                writeUShorts(bw, 'x', 0x000E, 0, 6, 1, 2, 3, 4, 5, 6, 'y', 0x000E, 0, 9, 'z', 0);
            }

            using (EBinaryReader br = new EBinaryReader(new FileStream(path, FileMode.Open)))
            {
                Assert.Equal("xyz", new TXT2Text(br).getText());
            }

            File.Delete(path);
        }
    }
}
