/*
 * Pairs an ETIM feature with an ETIM value for one generic connector.
 */
namespace Bridania.Revit.Dto
{
    public sealed class GenericConnectorEfDefinitionDto
    {
        public int Id { get; set; }
        public int GenericConnectorId { get; set; }

        public EtimFeatureDto Feature { get; set; }
        public EtimValueDto Value { get; set; }
    }
}
