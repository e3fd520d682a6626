/*
 * Describes one assembly type from a scan with its elements, instances and articles, and its
 * placed, ordered and required instance counts.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblyTypeDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string FamilyName { get; set; }

        public string UniqueId { get; set; }

        public Guid VersionGuid { get; set; }

        public IEnumerable<BomElementDto> BomElements { get; set; }

        /// <summary>
        /// InstanceCount, OrderedInstanceCount and RequiredInstanceCount are stored separately;
        /// none is computed from another here.
        /// </summary>
        public int InstanceCount { get; set; }

        /// <summary>
        /// InstanceUniqueIds is one string while InstanceIds is a sequence of ints; both refer to
        /// the instances in different forms.
        /// </summary>
        public string InstanceUniqueIds { get; set; }

        public IEnumerable<int> InstanceIds { get; set; }

        /// <summary>
        /// OrderedDate is not nullable, so a type never ordered carries DateTime.MinValue, unlike
        /// BomArticleDto where OrderedDate is nullable.
        /// </summary>
        public DateTime OrderedDate { get; set; }

        public int OrderedInstanceCount { get; set; }

        public int RequiredInstanceCount { get; set; }

        public bool AllowsViewCreation { get; set; }

        public string SGtin { get; set; }

        public IEnumerable<BomAssemblyInstanceDto> BomAssemblyInstances { get; set; }

        public IEnumerable<BomArticleDto> BomArticles { get; set; }
    }
}
