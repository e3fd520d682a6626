/*
 * Links a generic connector id to one ETIM value.
 */
namespace Bridania.Revit.Dto
{
    public sealed class ConnectorValueDto
    {
        public int GenericConnectorId { get; set; }
        public EtimValueDto EtimValue { get; set; }
    }
}
