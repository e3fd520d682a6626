/*
 * Feature held as a string id, name and value.
 */
namespace Bridania.Revit.Dto.TwoBa
{
    public sealed class FeatureDataDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
