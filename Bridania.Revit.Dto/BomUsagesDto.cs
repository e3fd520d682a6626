/*
 * Scan count per month and type; Month is stored as text.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BomUsagesDto
    {
        public string Month { get; set; }
        public string Type { get; set; }
        public int NoOfScans { get; set; }
    }
}
