/*
 * Search text, integer Offset and Limit, and Sort and Order strings for a paged query.
 */
namespace Bridania.Revit.Dto
{
    public sealed class PaginationParamaterDto
    {
        public string Search { get; set; }
        public int Offset { get; set; }
        public int Limit { get; set; }
        public string Sort { get; set; }
        public string Order { get; set; }
    }
}
