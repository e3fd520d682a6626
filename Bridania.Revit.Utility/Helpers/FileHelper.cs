/*
 * Builds CSV file content in memory and adds byte arrays as entries to a zip archive.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using CsvHelper;

namespace Bridania.Revit.Utility.Helpers
{
    public static class FileHelper
    {
        public static async Task<byte[]> GetCsvFileContentAsync<T>(
            IEnumerable<T> records)
        {
            // The CSV writer and stream writer are disposed before ToArray so that buffered text
            // reaches the memory stream. Disposing them also closes the stream, which ToArray
            // tolerates.
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream))
                using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture, false))
                {
                    await csv.WriteRecordsAsync(records);
                }

                return stream.ToArray();
            }
        }

        public static void AddToZip(ZipArchive archive, string fileName, byte[] file)
        {
            var entry = archive.CreateEntry(fileName, CompressionLevel.Fastest);
            // Disposing the entry stream completes the entry before another one is created.
            using (var zipStream = entry.Open())
                zipStream.Write(file, 0, file.Length);
        }
    }
}
