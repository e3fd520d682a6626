/*
 * Parameter name per type name, with an integer Rank and a flag for system parameters.
 */
namespace Bridania.Revit.Dto
{
    public sealed class DefaultParameterDto
    {
        public long Id { get; set; }
        public string TypeName { get; set; }
        public string ParameterName { get; set; }
        public bool IsSystemParameter { get; set; }
        public int Rank { get; set; }
    }
}
