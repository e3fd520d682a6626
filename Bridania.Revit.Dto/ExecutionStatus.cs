/*
 * Implicit values 0 to 5 in order, so NotStarted is the default and reordering changes the values.
 */
namespace Bridania.Revit.Dto
{
    public enum ExecutionStatus
    {
        NotStarted,

        InProgress,

        Success,

        Failed,

        Skipped,

        Warning,
    }
}
