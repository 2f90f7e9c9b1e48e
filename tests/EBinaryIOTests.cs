/*
 * Checks that EBinaryWriter and EBinaryReader encode unsigned and signed 32- and 16-bit values in
 * the byte order set by setEndianness. It also checks that the order can change mid-stream and
 * that backup moves the read position back.
 */
using System.IO;
using libsmg.util;
using Xunit;

namespace libsmg.Tests
{
    public class EBinaryIOTests
    {
        [Fact]
        public void writesAndReadsBothEndiannesses()
        {
            string path = Path.GetTempFileName();
            int[] orders = { EBinaryWriter.BIG_ENDIAN, EBinaryWriter.LITTLE_ENDIAN };
            int i = 0;

            using (EBinaryWriter bw = new EBinaryWriter(new FileStream(path, FileMode.Create)))
            {
                for (i = 0; i < orders.Length; i++)
                {
                    bw.setEndianness(orders[i]);
                    bw.Write((uint)0x01020304);
                    bw.Write(-0x01020305);
                    bw.Write((ushort)0xA1B2);
                    bw.Write((short)-2);
                }
            }

            // Each group is 12 bytes. Negatives appear in two's complement, so -0x01020305 is FE
            // FD FC FB and -2 is FF FE, reversed in the little-endian group.
            byte[] expected =
            {
                0x01, 0x02, 0x03, 0x04, 0xFE, 0xFD, 0xFC, 0xFB, 0xA1, 0xB2, 0xFF, 0xFE,
                0x04, 0x03, 0x02, 0x01, 0xFB, 0xFC, 0xFD, 0xFE, 0xB2, 0xA1, 0xFE, 0xFF
            };
            Assert.Equal(expected, File.ReadAllBytes(path));

            using (EBinaryReader br = new EBinaryReader(new FileStream(path, FileMode.Open)))
            {
                for (i = 0; i < orders.Length; i++)
                {
                    br.setEndianness(orders[i]);
                    Assert.Equal((uint)0x01020304, br.ReadUInt32());
                    Assert.Equal(-0x01020305, br.ReadInt32());
                    Assert.Equal((ushort)0xA1B2, br.ReadUInt16());
                    Assert.Equal((short)-2, br.ReadInt16());
                    // Steps back over the 4 bytes just read, so the ushort and the short are read
                    // a second time.
                    br.backup(4);
                    Assert.Equal((ushort)0xA1B2, br.ReadUInt16());
                    Assert.Equal((short)-2, br.ReadInt16());
                }
            }

            File.Delete(path);
        }
    }
}
