/*
 * Stores a named, timestamped setting with an id and a SystemFamilyType category, plus a nested
 * SystemFamilyTypeDto that holds its own category field.
 */
using System;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class SystemFamilySettingDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public SystemFamilyType FamilyCategory { get; set; }

        public DateTime CreatedAt { get; set; }

        public SystemFamilyTypeDto SystemFamilyType { get; set; }
    }
}
