/*
 * A set of BIM contents with a total item count, label/value lists of McClasses and brands, and
 * Revit version strings.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class ProductModelDto
    {
        public int TotalItemCount { get; set; }
        public IEnumerable<BimContentDto> BimContents { get; set; }
        public List<LabelNameValueDto> AllMcClasses { get; set; }
        public List<LabelNameValueDto> AllBrands { get; set; }
        public List<string> AllRevitVersions { get; set; }
    }
}
