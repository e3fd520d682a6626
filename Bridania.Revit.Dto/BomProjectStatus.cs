/*
 * Explicit values 0 to 3, so the default value is Closed.
 */
namespace Bridania.Revit.Dto
{
    public enum BomProjectStatus
    {
        Closed = 0,

        Active = 1,

        Deleted = 2,

        Unauthorized = 3,
    }
}
