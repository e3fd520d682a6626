using System;
using System.Collections.Generic;
using System.Linq;

namespace Bridania.Revit.Dto
{
    public sealed class BomArticleFilterDto : BaseFilterDto, ICloneable
    {
        public int ScheduleId { get; set; }

        public bool IsPipeAndDucts { get; set; }

        public bool IsSetManufacturer { get; set; }

        public bool IncludeRedundant { get; set; }
        
        public IEnumerable<string> AssemblyInstanceUniqueIds { get; set; } = Enumerable.Empty<string>();

        public IEnumerable<string> ElementsUniqueIds { get; set; } = Enumerable.Empty<string>();

        /// <summary>
        /// Gets or sets a value indicating whether only elements with required quantity greater then 0 should be included in the result set for cutable articles
        /// </summary>
        public bool HasRequiredQuantityForCuttable { get; set; } = true;

        /// <summary>
        /// Shallow copy of every field, including HasRequiredQuantityForCuttable, which defaults to
        /// true. AssemblyInstanceUniqueIds and ElementsUniqueIds stay shared with the original.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }
    }
}
