/*
 * Links one document to a list of BIM content ids, so a single document can be attached to several
 * content items.
 */
namespace Bridania.Revit.Dto
{
    using System.Collections.Generic;

    public sealed class BimContentDocumentDto
    {
        public List<int> BimContentIds { get; set; }

        public DocumentDto Document { get; set; }
    }
}
