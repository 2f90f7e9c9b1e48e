/*
 * Command-line demo of the library, with two modes chosen by argument count and file extension. An
 * .ast input plus an output path prints the header fields, then copies the stream by parsing it
 * fully and writing it back. A single .msbt path prints every text of its TXT2 section. Any other
 * arguments print usage to stderr and return exit code 1.
 */
using System;
using System.IO;
using libsmg.ast;
using libsmg.text;
using libsmg.util;

namespace libsmg.example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            if(args.Length == 2 && args[0].EndsWith(".ast"))
            {
                using(EBinaryReader br = new EBinaryReader(new FileStream(args[0], FileMode.Open)))
                using(EBinaryWriter bw = new EBinaryWriter(new FileStream(args[1], FileMode.Create)))
                {
                    ASTHeader header = new ASTHeader(br);
                    Console.WriteLine("channels: " + header.channelAmount);
                    Console.WriteLine("sampling rate: " + header.samplingRate);
                    Console.WriteLine("samples: " + header.sampleAmount);
                    Console.WriteLine("blocks: " + header.estimateBlckCount());

                    // ASTHeader has already read bytes from this reader, so the position goes back
                    // to 0 before ASTStream parses the file again from its start.
                    br.BaseStream.Position = 0;
                    new ASTStream(br).writeStream(bw);
                }

                return 0;
            }

            if(args.Length == 1 && args[0].EndsWith(".msbt"))
            {
                using(EBinaryReader br = new EBinaryReader(new FileStream(args[0], FileMode.Open)))
                {
                    MSBTStream msbt = new MSBTStream(br);
                    int i = 0;

                    for(i = 0; i < msbt.txt2.texts.Length; i++)
                    {
                        Console.WriteLine(msbt.txt2.texts[i].getText());
                    }
                }

                return 0;
            }

            Console.Error.WriteLine("usage: dotnet run --project example -- song.ast copy.ast | text.msbt");
            return 1;
        }
    }
}
