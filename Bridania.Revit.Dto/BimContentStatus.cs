/*
 * Explicit values 0 to 2; the default, 0, is UnPublished.
 */
namespace Bridania.Revit.Dto
{
    public enum BimContentStatus
    {
        UnPublished = 0,

        Published = 1,

        Deleted = 2
    }
}
