/*
 * Returns the articles and assembly types of an order together with a total count.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomOrderDto
    {
        public IEnumerable<BomArticleDto> BomArticles { get; set; }

        public IEnumerable<BomAssemblyTypeDto> BomAssemblyTypes { get; set; }

        public int TotalCount { get; set; }
    }
}
