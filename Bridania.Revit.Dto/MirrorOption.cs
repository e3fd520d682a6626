/*
 * Implicit values 0 to 2, with None as the default.
 */
namespace Bridania.Revit.Dto
{
    public enum MirrorOption
    {
        None,

        Bend,

        Tee,
    }
}
