namespace Bridania.Revit.Dto
{
    /// <summary>
    /// Each member is its own bit above Undefined (0); severities and reactions share one value
    /// space.
    /// </summary>
    public enum NotificationType
    {
        Undefined = 0,

        /// <summary>
        /// Most of the time be used when a family doesn't exist it will be an error.
        /// </summary>
        Error = 1 << 2,

        /// <summary>
        /// Non-order length situation warnings for example.
        /// </summary>
        Warning = 1 << 3,

        Like = 1 << 4,

        Dislike = 1 << 5,

        Comment = 1 << 6,

        UndoReaction = 1 << 7,
    }
}
