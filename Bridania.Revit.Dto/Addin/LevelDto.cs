/*
 * Pairs a level's integer id with its name.
 */
namespace Bridania.Revit.Dto.Addin
{
    public sealed class LevelDto
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
