/*
 * Dimensional sketch bytes for one generic connector, keyed by its id.
 */
namespace Bridania.Revit.Dto
{
    public sealed class ConnectorDimensionalSketchDto
    {
        public int GenericConnectorId { get; set; }
        public byte[] DimensionalSketch { get; set; }
    }
}
