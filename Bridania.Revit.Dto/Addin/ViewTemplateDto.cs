/*
 * Names a view template by integer id, keeping its view type as a plain string.
 */
namespace Bridania.Revit.Dto.Addin
{
    public sealed class ViewTemplateDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string ViewType { get; set; }
    }
}
