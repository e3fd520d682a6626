/*
 * Single-bit values 8, 64 and 128; no member is 0, so default(AssemblyActionType) matches no name.
 */
namespace Bridania.Revit.Dto
{
    public enum AssemblyActionType
    {
        Cutting = 1 << 3,

        Glue = 1 << 6,

        Welded = 1 << 7,
    }
}
