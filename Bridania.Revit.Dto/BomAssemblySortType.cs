namespace Bridania.Revit.Dto
{
    /// <summary>
    /// Implicit values 0 to 3; an unset value reads as AToZ.
    /// </summary>
    public enum BomAssemblySortType
    {
        /// <summary>
        /// From A to Z.
        /// </summary>
        AToZ,

        /// <summary>
        /// From Z to A
        /// </summary>
        ZToA,

        /// <summary>
        /// From new to old.
        /// </summary>
        NewToOld,

        /// <summary>
        /// From old to new.
        /// </summary>
        OldToNew,
    }
}
