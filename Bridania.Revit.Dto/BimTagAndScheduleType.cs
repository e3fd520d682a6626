namespace Bridania.Revit.Dto
{
    /// <summary>
    /// The purpose of this enum is to differentiate correctly between our tags and schedules
    /// since REVIT API doesn't recognize them by itself.
    /// </summary>
    public enum BimTagAndScheduleType
    {
        /// <summary>
        /// Implicit values Tag = 0 and Schedule = 1; reordering changes them.
        /// </summary>
        Tag,

        Schedule
    }
}
