/*
 * A family type and manufacturer name with the list of its sizes.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomSystemFamilyTypeDto
    {
        public string FamilyType { get; set; }
        public string ManufacturerName { get; set; }
        public List<string> Sizes { get; set; }
    }
}
