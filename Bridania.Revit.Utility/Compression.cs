/*
 * Serializes a value to UTF-8 JSON through Conversion and gzips the bytes, or reverses both steps.
 * The gzip stream is disposed before the buffer is read so the compressed trailer is written.
 * MemoryStream.ToArray still returns its contents after the stream is disposed.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Bridania.Revit.Utility
{
    public static class Compression
    {
        public static byte[] Compress<T>(T source) => Compress(Conversion.To(source));

        public static T Decompress<T>(byte[] source) => Conversion.To<T>(Decompress(source));

        private static byte[] Compress(byte[] bytes)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var gzipStream = new GZipStream(memoryStream, CompressionLevel.Optimal))
                {
                    gzipStream.Write(bytes, 0, bytes.Length);
                    gzipStream.Flush();

                    gzipStream.Dispose();
                    memoryStream.Dispose();

                    return memoryStream.ToArray();
                }
            }
        }

        private static byte[] Decompress(byte[] bytes)
        {
            using (var memoryStream = new MemoryStream(bytes))
            {
                using (var target = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                    {
                        gzipStream.CopyTo(target);
                        gzipStream.Flush();

                        gzipStream.Dispose();
                        target.Dispose();
                        memoryStream.Dispose();

                        return target.ToArray();
                    }
                }
            }
        }
    }
}
