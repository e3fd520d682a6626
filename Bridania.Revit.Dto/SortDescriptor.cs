/*
 * Sort request: a property name and an order, both free-text strings.
 */
namespace Bridania.Revit.Dto
{
    public class SortDescriptor
    {
        public string Property { get; set; }
        public string SortOrder { get; set; }
    }
}
