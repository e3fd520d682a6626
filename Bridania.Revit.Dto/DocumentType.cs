/*
 * Single-bit values 4, 8, 64 and 1024, with Undefined as 0 and the default.
 */
namespace Bridania.Revit.Dto
{
    public enum DocumentType
    {
        Undefined = 0,

        Rfa = 1 << 2,

        Rvt = 1 << 3,

        Image = 1 << 6,

        Ifc = 1 << 10
    }
}
