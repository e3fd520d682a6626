/*
 * Article record identified by GTIN, manufacturer, manufacturer GLN and article number, with
 * descriptions, integer TradingUnit and Division values, and a repack number kept as text.
 */
namespace Bridania.Revit.Dto
{
    public sealed class RboAssemblyDto
    {
        public int Id { get; set; }
        public string GTIN { get; set; }
        public string Manufacturer { get; set; }
        public string ManufacturerGln { get; set; }
        public string ArticleNumber { get; set; }
        public string ArticleDescription { get; set; }
        public int TradingUnit { get; set; }
        public int Division { get; set; }
        public string RepackNumber { get; set; }
        public string Description { get; set; }
    }
}
