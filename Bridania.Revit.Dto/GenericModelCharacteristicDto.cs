/*
 * Characteristic of a generic model with code, description, drawing code, type and units, plus an
 * Order value, a Mirror string and an optional Port number.
 */
namespace Bridania.Revit.Dto
{
    public sealed class GenericModelCharacteristicDto
    {
        public int Id { get; set; }
        public int GenericModelId { get; set; }
        public string Description { get; set; }
        public string DrawingCode { get; set; }
        public string Type { get; set; }
        public string Unit { get; set; }
        public string UnitMinimized { get; set; }
        public string Code { get; set; }
        public int Order { get; set; }
        public string Mirror { get; set; }
        public int? Port { get; set; }
    }
}
