/*
 * Product record with a long id, description, GTIN, manufacturer name and GLN, model, class
 * description, product code, trade item count, version string and a FeatureDataDto array;
 * ProductRtModelDto extends it.
 */
namespace Bridania.Revit.Dto.TwoBa
{
    public class SearchProductADto
    {
        public long Id { get; set; }
        public string Description { get; set; }
        public FeatureDataDto[] Features { get; set; }
        public string GTIN { get; set; }
        public string Manufacture { get; set; }
        public string ManufacturerGLN { get; set; }
        public string Model { get; set; }
        public string ProductClassDescription { get; set; }
        public string Productcode { get; set; }
        public int TradeItemCount { get; set; }
        public string Version { get; set; }
    }
}
