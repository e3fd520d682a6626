/*
 * Checks the utility library on its own, with no Revit model: gzip JSON compression, trading-unit
 * and required-amount arithmetic, unique-id list splitting, CSV into zip, the Vector3 JSON
 * converter and the scan log's naming of timed calls.
 */
using System.IO.Compression;
using System.Numerics;
using System.Text;
using System.Text.Json;
using Bridania.Revit.Dto;
using Bridania.Revit.Utility;
using Bridania.Revit.Utility.Helpers;
using Bridania.Revit.Utility.Json;
using Bridania.Revit.Utility.Services;

namespace Bridania.Revit.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void CompressionIsGzipOfPascalCaseJson()
        {
            var article = new BomArticleDto { ArticleNumber = "A-1", Length = 6000 };

            var compressed = Compression.Compress(article);

            // Decompressing by hand shows the bytes are plain gzip and the JSON keeps PascalCase
            // property names.
            using (var gzip = new GZipStream(new MemoryStream(compressed), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip))
                Assert.Contains("\"ArticleNumber\":\"A-1\"", reader.ReadToEnd());
            Assert.Equal(6000, Compression.Decompress<BomArticleDto>(compressed).Length);
        }

        [Fact]
        public void TradingUnitCountsUseUnitsOnlyForCuttableOrLengthlessArticles()
        {
            // With 2 and 5 as the last two arguments, the result is 10 when the article is
            // cuttable or has length 0, and 2 for a non-cuttable article that has a length.
            Assert.Equal(10m, Calculation.GetTradingUnit(true, 6000, 2, 5));
            Assert.Equal(10m, Calculation.GetTradingUnit(false, 0, 2, 5));
            Assert.Equal(2m, Calculation.GetTradingUnit(false, 6000, 2, 5));
            // Unit text is plural for 3 and singular for 1, and a zero fourth argument gives an
            // empty string.
            Assert.Equal("3 units", Calculation.CalculateUnitWithUom(true, 25, 0, 2, 5));
            Assert.Equal("1 unit", Calculation.CalculateUnitWithUom(false, 2, 6000, 2, 5));
            Assert.Equal(string.Empty, Calculation.CalculateUnitWithUom(true, 25, 0, 0, 5));
        }

        [Fact]
        public void RequiredAmountsLeaveOutWhatWasOrdered()
        {
            var article = new BomArticleDto
            {
                BomElements = new[] { new BomElementDto { UniqueId = "a", Length = 3000 }, new BomElementDto { UniqueId = "b", Length = 2000 } },
                OrderedElements = new[] { new BomElementDto { UniqueId = "a", Length = 1000 }, new BomElementDto { UniqueId = "a", Length = 500 }, new BomElementDto { UniqueId = "x", Length = 9000 } }
            };
            // Element x is ordered but not in this set, so it counts in none of the amounts below.
            var inSchedule = new HashSet<string> { "a", "b" };

            Assert.Equal(1000, Calculation.CalculateOrderedLength(article, inSchedule));
            // 4000 is the 5000 mm scheduled for a and b less the 1000 ordered; 1 is the two
            // scheduled elements less a, which was ordered.
            Assert.Equal(4000m, Calculation.CalculateCuttableRequiredAmount(article, inSchedule));
            Assert.Equal(1m, Calculation.CalculateNonCuttableRequiredAmount(article, inSchedule));
            // Use from stock is the smaller of the two values (3 of 3 and 5, then 5 of 8 and 5),
            // and a negative length converts to 0 m.
            Assert.Equal(3m, Calculation.CalculateUseFromStockAmount(3, 5));
            Assert.Equal(5m, Calculation.CalculateUseFromStockAmount(8, 5));
            Assert.Equal(0m, Calculation.GetLengthInMeter(-5));
            Assert.Equal("pcs", Calculation.GetUomForPcOrPcs(2));
        }

        [Fact]
        public void UniqueIdListsSplitOnSemicolons()
        {
            var article = new BomArticleDto { ElementUniqueIds = "a;b" };

            Assert.Equal(new[] { "a", "b" }, article.GetElementUniqueIds());
            // A plain two-id list has no redundant entries.
            Assert.Empty(article.GetRedundantElementUniqueIds());
        }

        [Fact]
        public async Task CsvFileGoesIntoZip()
        {
            var csv = await FileHelper.GetCsvFileContentAsync(new[] { new LabelNameValueDto { Id = 1, Name = "Pipe" } });
            using var stream = new MemoryStream();
            // leaveOpen keeps the MemoryStream usable after the archive is disposed, which is when
            // the zip is finished.
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                FileHelper.AddToZip(archive, "list.csv", csv);

            using var read = new ZipArchive(new MemoryStream(stream.ToArray()));
            using var reader = new StreamReader(read.GetEntry("list.csv")!.Open(), Encoding.UTF8);
            // Header comes from the property names, with CRLF line ends; a UTF-8 byte order mark,
            // if written, is stripped before comparing.
            Assert.Equal("Id,Name\r\n1,Pipe\r\n", reader.ReadToEnd().TrimStart('\uFEFF'));
        }

        [Fact]
        public void Vector3IsWrittenAsInvariantCommaList()
        {
            var options = new JsonSerializerOptions();
            options.Converters.Add(new Vector3Converter());

            // Components are joined with commas and a dot decimal point, and reading the string
            // gives back the same vector.
            var json = JsonSerializer.Serialize(new Vector3(1.5f, -2, 0), options);

            Assert.Equal("\"1.5,-2,0\"", json);
            Assert.Equal(new Vector3(1.5f, -2, 0), JsonSerializer.Deserialize<Vector3>(json, options));
        }

        [Fact]
        public async Task ScanLogNamesEachTimedCall()
        {
            var log = new ScanLogService();

            // Each Log call records the name of the method the lambda calls as its Area and passes
            // the call's result through, including a Task to await.
            log.Log(() => Console.WriteLine());
            Assert.Equal(4, log.Log(() => Math.Abs(-4)));
            await log.Log(() => Task.Delay(1));

            Assert.Equal(new[] { "WriteLine", "Abs", "Delay" }, log.Logs.Select(l => l.Area));
        }
    }
}
