/*
 * A value and description belonging to one port definition, with long ids.
 */
namespace Bridania.Revit.Dto
{
    public sealed class PortDefinitionValueDto
    {
        public long Id { get; set; }
        public long PortDefinitionId { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
