/*
 * Groups the outcome of one scan: plugin and Revit versions, a timestamp, a resolve flag, and
 * elements split into new, changed and deleted.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class ScanResultDto
    {  // Setter is public here because is being used for deserialization.
        public string PluginVersion { get; set; }

        public int RevitVersion { get; set; }

        public DateTime Date { get; set; }

        public bool SkipResolve { get; set; }

        public IList<ElementDto> NewElements { get; set; }

        public IList<ElementDto> ChangedElements { get; set; }

        /// <summary>
        /// Deleted elements are plain strings rather than ElementDto, so they carry no element
        /// data.
        /// </summary>
        public IList<string> DeletedElements { get; set; }
    }
}
