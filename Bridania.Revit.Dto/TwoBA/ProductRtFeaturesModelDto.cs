/*
 * Modelling feature of a product with optional X, Y and Z coordinates, drawing code, matrix data,
 * change and port codes, and the feature's id, type and description. Its logical, numeric and
 * range values are all nullable and sit alongside unit and value ids and text.
 */
namespace Bridania.Revit.Dto.TwoBa
{
    public sealed class ProductRtFeaturesModelDto
    {
        public decimal? CoordinateX { get; set; }
        public decimal? CoordinateY { get; set; }
        public decimal? CoordinateZ { get; set; }
        public string DimensionalDrawingCode { get; set; }
        public string MatrixData { get; set; }
        public int ChangeCode { get; set; }
        public int? Portcode { get; set; }
        public string Description { get; set; }
        public string FeatureID { get; set; }
        public bool? LogicalValue { get; set; }
        public decimal? NumericValue { get; set; }
        public decimal? RangeLowerValue { get; set; }
        public decimal? RangeUpperValue { get; set; }
        public string Type { get; set; }
        public string UnitDescription { get; set; }
        public string UnitID { get; set; }
        public string UnitShortNotation { get; set; }
        public string ValueDescription { get; set; }
        public string ValueID { get; set; }
    }
}
