/*
 * Project guid plus a HashSet of element unique ids, so duplicate ids collapse into one.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class InsertProductDataDto
    {
        public Guid ProjectGuid { get; set; }
        public HashSet<string> ElementsUniqueIds { get; set; }
    }
}
