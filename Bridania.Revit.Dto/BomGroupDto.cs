/*
 * Describes a group with its instances and child instances by unique id, its parent, the selected
 * category and the category choices, and the status of its conversion.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomGroupDto
    {
        public string UniqueId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// InstanceCount is stored apart from InstanceUniqueIds and is not computed from it.
        /// </summary>
        public int InstanceCount { get; set; }

        public List<string> InstanceUniqueIds { get; set; }

        public List<string> ChildInstanceUniqueIds { get; set; }

        public string ParentUniqueId { get; set; }

        public int SelectedCategoryId { get; set; }

        public List<LabelNameValueDto> Categories { get; set; }

        public ExecutionStatus ConvertingStatus { get; set; }
    }
}
