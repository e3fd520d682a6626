/*
 * Names a sheet for an assembly, with its scale, sheet and title block as strings.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblySheetDto
    {
        public string Name { get; set; }

        public string Scale { get; set; }

        public string Sheet { get; set; }

        public string Titleblock { get; set; }
    }
}
