/*
 * Family name entry with its id in an ignore list.
 */
namespace Bridania.Revit.Dto
{
    public sealed class IgnoredFamilyDto
    {
        public int Id { get; set; }
        public string FamilyName { get; set; }
    }
}
