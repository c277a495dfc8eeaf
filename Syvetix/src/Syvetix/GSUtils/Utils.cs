using System.IO;
using System.IO.Compression;

namespace Syvetix.GSUtils
{
    public static class Utils
    {
        /// <summary>
        /// Writes the source file gzip-compressed to the target file.
        /// </summary>
        public static void Compress(string source, string target)
        {
            using (FileStream input = File.OpenRead(source))
            using (FileStream output = File.Create(target))
            using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
            {
                input.CopyTo(zip);
            }
        }
    }
}
