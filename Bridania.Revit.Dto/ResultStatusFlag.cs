/*
 * Each member is a distinct bit from 1 to 32, so members combine bitwise, for example Warning |
 * Error gives 6.
 */
namespace Bridania.Revit.Dto
{
    public enum ResultStatusFlag
    {
        Success = 1 << 0,

        Warning = 1 << 1,

        Error = 1 << 2,

        Info = 1 << 3,

        Log = 1 << 4,

        GroupNameConflictWithAssemblyName = 1 << 5,
    }
}
