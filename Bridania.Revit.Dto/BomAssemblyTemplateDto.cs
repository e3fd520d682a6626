/*
 * Identifies an assembly template by id and name.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblyTemplateDto
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
