/*
 * Ties a generic connector id and drawing code to an ETIM feature.
 */
namespace Bridania.Revit.Dto
{
    public sealed class ConnectorCharacteristicDto
    {
        public int GenericConnectorId { get; set; }
        public string DrawingCode { get; set; }
        public EtimFeatureDto EtimFeature { get; set; }
    }
}
