/*
 * Holds one characteristic value of a BIM content item, tied by id to the content and to a generic
 * model characteristic, with the matching ETIM feature and connector definitions attached.
 */
namespace Bridania.Revit.Dto
{
    using System.Collections.Generic;

    public sealed class BimContentCharacteristicDto
    {
        public int Id { get; set; }

        public int BimContentId { get; set; }

        public int GenericModelCharacteristicId { get; set; }

        public string DrawingCode { get; set; }

        /// <summary>
        /// Port is a plain int with no default, so a row where it is never set carries 0.
        /// </summary>
        public int Port { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }

        public string Unit { get; set; }

        public string UnitMinimized { get; set; }

        public string UnitValue { get; set; }

        public string ValueCode { get; set; }

        public EtimFeatureDto EtimFeature { get; set; }

        public IEnumerable<GenericConnectorEfDefinitionDto> ConnectorEfDefinitions { get; set; }
    }
}
