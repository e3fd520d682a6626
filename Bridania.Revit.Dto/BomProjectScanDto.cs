/*
 * Ties a scan to a project by int id and string unique id, and records the user.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BomProjectScanDto
    {
        public int BomProjectId { get; set; }

        public int ScanId { get; set; }

        public string ProjectUniqueId { get; set; }

        public int UserId { get; set; }
    }
}
