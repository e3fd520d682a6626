/*
 * Describes one characteristic of a connector: its code, drawing code and type, its unit in full,
 * short and value form, and the generic connector it belongs to by id.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BimConnectorCharacteristicDto
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string DrawingCode { get; set; }

        public string Type { get; set; }

        public string Unit { get; set; }

        public string UnitMinimized { get; set; }

        public string UnitValue { get; set; }

        public int GenericConnectorId { get; set; }

        public string ValueCode { get; set; }
    }
}
