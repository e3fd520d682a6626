/*
 * Describes a versioned connector model of BIM content: its name, a dimensional sketch, its ETIM
 * feature, header fields for its dimension, and lists of connector characteristics, EV codes and
 * content characteristics.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BimContentConnectorDto
    {
        public int Id { get; set; }

        public int Version { get; set; }

        public string Model { get; set; }

        public string Name { get; set; }

        public int ParameterNumber { get; set; }

        public string DimensionalSketchFileName { get; set; }

        /// <summary>
        /// The sketch is carried as raw bytes here and separately as a string in
        /// DimensionImageData; nothing in this class keeps the two in step.
        /// </summary>
        public byte[] DimensionalSketchFileContent { get; set; }

        public string DimensionImageData { get; set; }

        public EtimFeatureDto EtimFeature { get; set; }

        /// <summary>
        /// None of the three lists has an initializer, so each is null until set.
        /// </summary>
        public List<BimConnectorCharacteristicDto> BimConnectorCharacteristics { get; set; }

        public List<BimConnectorEVCodeDto> BimConnectorEVCodes { get; set; }

        public string HeaderName { get; set; }

        public string HeaderUnitValue { get; set; }

        public string HeaderUnitDesciption { get; set; }

        /// <summary>
        /// value for dimension type on the connector
        /// </summary>
        public string HeaderValueCode { get; set; }

        /// <summary>
        /// HeaderId is a string, unlike the int Id of this class.
        /// </summary>
        public string HeaderId { get; set; }

        public List<BimContentCharacteristicDto> BimContentCharacteristics { get; set; }
    }
}
