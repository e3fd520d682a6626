/*
 * Undefined is 0 and the default; the other members follow implicitly as 1 to 4.
 */
namespace Bridania.Revit.Dto
{
    public enum SystemFamilyType
    {
        Undefined = 0,
        Pipe,
        FlexPipe,
        Duct,
        FlexDuct,
    }
}
