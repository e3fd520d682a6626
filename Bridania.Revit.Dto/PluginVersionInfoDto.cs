/*
 * Plugin version entry with a download URL, a support window and upgrade flags. SupportEndDate is
 * nullable, so a version can have no end date.
 */
using System;

namespace Bridania.Revit.Dto
{
    public sealed class PluginVersionInfoDto
    {
        public int Id { get; set; }
        public string PluginVersion { get; set; }
        public string DownloadUrl { get; set; }
        public DateTime SupportStartDate { get; set; }
        public DateTime? SupportEndDate { get; set; }

        public bool CanUpgrade { get; set; }
        public bool ShouldUpgrade { get; set; }
        public string Message { get; set; }
    }
}
