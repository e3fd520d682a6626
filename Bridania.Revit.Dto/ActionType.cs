namespace Bridania.Revit.Dto
{
    /// <summary>
    /// Each action is a separate bit, from 4 to 64, so several can be OR-ed into one value;
    /// NoAction (0) means no bit is set. Values 1 and 2 are unused.
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// Used when the item has no outstanding action.
        /// </summary>
        NoAction = 0,

        /// <summary>
        /// This errors occurs when the supplier has not defined
        /// length values for a component.
        /// </summary>
        NonOrderableLength = 1 << 2,

        /// <summary>
        /// The element parent does not exist and will not exist in the ordering list.
        /// </summary>
        UnknownParent = 1 << 3,

        /// <summary>
        /// When the family type of the element is not available, is an unknown system family.
        /// </summary>
        UnknownSystemFamily = 1 << 4,

        /// <summary>
        /// This situation happens when the bend angle pass the 90 degrees.
        /// </summary>
        IncompleteBend = 1 << 5,

        /// <summary>
        /// Two or more elements are duplicated.
        /// </summary>
        Duplicate = 1 << 6,
    }
}
