// Stand-in for the LZMA SDK's SevenZip.Compression.LZMA.Decoder: it decodes nothing (the server stand-in never sets ApcData.zip).
using System;
using System.IO;

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        // The stand-in decodes nothing, so the 5 properties bytes are not kept.
        public void SetDecoderProperties(byte[] properties)
        {
        }

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            throw new NotSupportedException("LZMA decoding is not available: the LZMA decoder is a stand-in, and a zipped ApcData (zip flag set) cannot be read.");
        }
    }
}
