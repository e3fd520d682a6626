/*
 * Links a family type name and SystemFamilyType category to a routing preference that starts null.
 */
namespace Bridania.Revit.Dto.Addin
{
    public sealed class SystemFamilyTypeDto
    {
        public string FamilyType { get; set; }

        public SystemFamilyType FamilyCategory { get; set; }

        public RoutingPreferenceDto RoutingPreference { get; set; }
    }
}
