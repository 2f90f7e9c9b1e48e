/*
 * Unit tests for the AST classes. One test builds a stream from a header and hand-made blocks,
 * writes it, reads it back and writes it again, then compares the two outputs byte for byte. Other
 * tests check block counting from dataSize and the two-byte sample swap.
 */
using System.Collections;
using System.IO;
using libsmg.ast;
using libsmg.util;
using Xunit;

namespace libsmg.Tests
{
    public class ASTTests
    {
        /// <summary>
        /// Gives each of c channels size / 2 two-byte samples, so size counts bytes per channel.
        /// The sample bytes hold size and i * 16 + j so that channels and positions differ; for
        /// example, channel 1, sample 2 holds 18.
        /// </summary>
        private static ASTBlck makeBlck(ushort c, uint size)
        {
            ASTBlckData d = new ASTBlckData();
            int i = 0;
            int j = 0;

            d.channels = new ArrayList[c];

            for (i = 0; i < c; i++)
            {
                d.channels[i] = new ArrayList();

                for (j = 0; j < size / 2; j++)
                {
                    d.channels[i].Add(new PCM16Block(new byte[] { (byte)size, (byte)(i * 16 + j) }));
                }
            }

            return new ASTBlck(d, size);
        }

        private static ASTHeader makeHeader(uint dataSize)
        {
            ASTHeader h = new ASTHeader();
            h.dataSize = dataSize;
            h.channelAmount = 2;
            h.samplingRate = 32000;
            h.blckSize = 8;
            return h;
        }

        [Fact]
        public void buildsReadsAndWritesAStream()
        {
            string first = Path.GetTempFileName();
            string second = Path.GetTempFileName();
            // countsFullAndShorterLastBlcks counts this same dataSize of 136 as three blocks with
            // a shorter last one. That matches the three blocks here, whose last has 4 bytes per
            // channel instead of 8.
            ASTHeader h = makeHeader(136);
            h.sampleAmount = 10;
            ASTBlck[] blcks = { makeBlck(2, 8), makeBlck(2, 8), makeBlck(2, 4) };

            using (EBinaryWriter bw = new EBinaryWriter(new FileStream(first, FileMode.Create)))
            {
                new ASTStream(h, blcks).writeStream(bw);
            }

            using (EBinaryReader br = new EBinaryReader(new FileStream(first, FileMode.Open)))
            using (EBinaryWriter bw = new EBinaryWriter(new FileStream(second, FileMode.Create)))
            {
                new ASTStream(br).writeStream(bw);
            }

            byte[] written = File.ReadAllBytes(first);
            // A written file is expected to be 0x40 bytes of header followed by exactly dataSize
            // bytes.
            Assert.Equal(0x40 + 136, written.Length);
            Assert.Equal(written, File.ReadAllBytes(second));
            File.Delete(first);
            File.Delete(second);
        }

        [Fact]
        public void countsFullAndShorterLastBlcks()
        {
            ASTHeader full = makeHeader(96);
            ASTHeader shorter = makeHeader(136);

            Assert.Equal(2, full.estimateBlckCount());
            Assert.False(full.usesIncompleteBlck());
            Assert.Equal(3, shorter.estimateBlckCount());
            Assert.True(shorter.usesIncompleteBlck());
        }

        [Fact]
        public void byteswapsASample()
        {
            PCM16Block b = new PCM16Block(new byte[] { 0x12, 0x34 });
            b.byteswap();
            Assert.Equal(new byte[] { 0x34, 0x12 }, b.data);
        }
    }
}
