// Stands in for the LZMA SDK's C# decoder (SevenZip.Compression.LZMA.Decoder, SevenZip.ICodeProgress); hands on to SharpCompress's LZMA decoder.
using System.IO;

namespace SevenZip
{
    // Only named as a parameter type; no caller implements it.
    public interface ICodeProgress { }
}

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        private SharpCompress.Compressors.LZMA.Decoder decoder = new SharpCompress.Compressors.LZMA.Decoder();

        /// <summary>
        /// The 5 property bytes of the LZMA header (lc/lp/pb and the dictionary size).
        /// </summary>
        public void SetDecoderProperties(byte[] properties)
        {
            decoder.SetDecoderProperties(properties);
        }

        // The callers pass no progress listener.
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            decoder.Code(inStream, outStream, inSize, outSize, null);
        }
    }
}
