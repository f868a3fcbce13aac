// Stands in for the LZMA SDK's C# decoder (SevenZip.Compression.LZMA.Decoder, SevenZip.ICodeProgress); hands on to SharpCompress's LZMA decoder.
using System.IO;

namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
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

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            decoder.Code(inStream, outStream, inSize, outSize, progress == null ? null : new Progress(progress));
        }

        private class Progress : SharpCompress.Compressors.LZMA.ICodeProgress
        {
            private ICodeProgress progress;

            public Progress(ICodeProgress progress)
            {
                this.progress = progress;
            }

            public void SetProgress(long inSize, long outSize)
            {
                progress.SetProgress(inSize, outSize);
            }
        }
    }
}
