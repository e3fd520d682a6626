/*
 * Single-bit values 4, 8, 16 and 128, with Undefined as 0, which is also the default.
 */
namespace Bridania.Revit.Dto
{
    public enum BimContentType
    {
        Undefined = 0,

        McModel = 1 << 2,

        NestedRfa = 1 << 3,

        SingleRfa = 1 << 4,

        SpecialRfa = 1 << 7
    }
}
