/*
 * Pairs an ETIM feature Code with its Description, both plain strings.
 */
namespace Bridania.Revit.Dto
{
    public sealed class EtimFeatureDto
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
