namespace Bridania.Revit.Dto
{
    /// <summary>
    /// Values are bits 1, 2 and 4 with no zero member, so default(RevitViewType) matches no named
    /// view.
    /// </summary>
    public enum RevitViewType
    {
        /// <summary>
        /// Corresponds to a 3D view, representing the BIM mode along with configurations on it.
        /// </summary>
        ThreeDOrthographic = 1 << 0,

        /// <summary>
        /// Corresponds to a elevation top view, representing the BIM mode along with configurations on it.
        /// </summary>
        ElevationTop = 1 << 1,

        /// <summary>
        /// Corresponds to a part list view, representing the BOM mode along with configurations on it.
        /// </summary>
        PartList = 1 << 2,
    }
}
