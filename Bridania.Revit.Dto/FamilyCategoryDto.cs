/*
 * Family category name with its numeric id.
 */
namespace Bridania.Revit.Dto
{
    public sealed class FamilyCategoryDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
