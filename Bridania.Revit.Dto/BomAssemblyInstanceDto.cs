/*
 * Describes one placed instance of an assembly type, linked by BomAssemblyTypeId, with its
 * elements by unique id and its articles.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblyInstanceDto
    {
        public int BomAssemblyTypeId { get; set; }

        public string UniqueId { get; set; }

        public Guid VersionGuid { get; set; }

        public bool AllowsAssemblyViewCreation { get; set; }

        public IEnumerable<string> ElementsUniqueIds { get; set; }

        public IEnumerable<BomArticleDto> Articles { get; set; }

        /// <summary>
        /// ArticleCount is stored, not derived from Articles, so the two agree only if whoever
        /// fills them keeps them so.
        /// </summary>
        public int ArticleCount { get; set; }
    }
}
