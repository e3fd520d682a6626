/*
 * Versioned generic model with serial number, name and synonym, an RFA file and a dimensional
 * sketch each held as file name plus bytes, its characteristics, MirrorOption, ETIM class version
 * and Revit version. Its flags mark system family, read-only, latest version and whether the model
 * is used.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class GenericModelDto
    {
        public int Id { get; set; }
        public string SerialNumber { get; set; }
        public string Name { get; set; }
        public string Synonym { get; set; }
        public string RfaFileName { get; set; }
        public string DimensionalSketchFileName { get; set; }
        public byte[] RFAFileContent { get; set; }
        public byte[] DimensionalSketchFileContent { get; set; }
        public List<GenericModelCharacteristicDto> GenericModelCharacteristics { get; set; }
        public bool IsSystemFamily { get; set; }
        public int Version { get; set; }
        public MirrorOption MirrorOption { get; set; }
        public int EtimClassVersion { get; set; }
        public string RevitVersion { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsLatestVersion { get; set; }
        public bool IsThisModelUsed { get; set; }
    }
}
