/*
 * Versioned generic connector with model, name, parameter number, a dimensional sketch as file
 * name and bytes, and child lists of characteristics, EV codes, EF definitions and linked generic
 * models. No list is initialised.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class GenericConnectorDto
    {
        public int Id { get; set; }
        public int Version { get; set; }
        public string Model { get; set; }
        public string Name { get; set; }
        public int ParameterNumber { get; set; }
        public string DimensionalSketchFileName { get; set; }
        public byte[] DimensionalSketchFileContent { get; set; }
        public List<GenericConnectorCharacteristicDto> GenericConnectorCharacteristics { get; set; }
        public List<GenericConnectorEVCodeDto> GenericConnectorEVCodes { get; set; }
        public List<GenericConnectorEfDefinitionDto> GenericConnectorEfDefinitions { get; set; }
        public List<GenericConnectorModelDto> GenericConnectorModels { get; set; }
    }
}
