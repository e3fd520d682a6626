/*
 * Describes a plan view by id and name, holding a level id and a view template id as integers.
 */
namespace Bridania.Revit.Dto.Addin
{
    public sealed class ViewPlanDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int LevelId { get; set; }

        public int ViewTemplateId { get; set; }
    }
}
