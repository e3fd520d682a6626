/*
 * Values run from -1 to 2, so the default, 0, is User rather than Demo.
 */
namespace Bridania.Revit.Dto
{
    public enum BomProjectUserType
    {
        Demo = -1,

        User = 0,

        Engineer = 1,

        Owner = 2,
    }
}
