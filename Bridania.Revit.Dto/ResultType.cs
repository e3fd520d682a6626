/*
 * Single-bit values 2, 4 and 8; SummaryAndData is its own bit, not Summary | Data, which would be
 * 6.
 */
namespace Bridania.Revit.Dto
{
    public enum ResultType
    {
        Summary = 1 << 1,

        Data = 1 << 2,

        SummaryAndData = 1 << 3,
    }
}
