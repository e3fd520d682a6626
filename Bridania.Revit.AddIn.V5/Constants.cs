/*
 * Collects the text constants of the add-in: parameter names, category names, transaction names
 * and schedule template setting names. It also provides a helper that builds embedded resource
 * names. Parameter and category lookups by these strings only work when the text matches exactly,
 * so spaces, underscores and casing are significant.
 */
namespace Bridania.Revit.AddIn.V5;

internal static class Constants
{
    public const string AddInFolder = "MitaDor";
    
    // preset shared parameters
    public const string PipeSize = "Pipe Size";
    public const string DuctSize = "Duct Size";
    
    public const string PartType = "Part Type";
    
    // parameter values
    public const string ElbowPartType = "Elbow";
    
    public const string Length = "Length";
    
    public const string RibbonTabName = "Bridania Family";

    /// <summary>
    /// Adds the fixed namespace-and-folder prefix with no other change. The caller must pass the
    /// extension and write any subfolder with dots, because embedded resource names join folders
    /// with dots.
    /// </summary>
    public static string ResourcePath(string fileName)
    {
        return "Bridania.Revit.AddIn.V5.Resources." + fileName;
    }
    
    public static class FamilyCategories
    {
        /// <summary>
        /// These are plain category names rather than built-in category values, so matching depends
        /// on the category name text.
        /// </summary>
        public const string DuctFittings = "Duct Fittings";
        public const string PipeFittings = "Pipe Fittings";
        public const string DuctAccessories = "Duct Accessories";
        public const string DetailItems = "Detail Items";
    }

    public static class Parameters
    {
        /// <summary>
        /// Uses underscores, while the next group uses spaces. Each constant must match its
        /// parameter name character for character.
        /// </summary>
        public const string RFCProjectGuid = "RFC_Project_GUID";
        
        public const string RFCWorkNumber = "RFC Work number";
        public const string RFCProjectName = "RFC Project name";
        public const string RFCProjectNumber = "RFC Project number";
        public const string RFCZipCode = "RFC Zip code";
        public const string RFCCity = "RFC City";
        public const string RFCAddressNumber = "RFC Address + Number";

        public const string RFCAssemblyName = "RFC_Prefab_Name";
        public const string RFCAssemblyDate = "RFC_Prefab_Date";
        public const string RFCScheduleName = "RFC_Schedule_Name";
        public const string RFCScheduleDate = "RFC_Schedule_Date";
        public const string RFCImportDate = "RFC_Import_Date";

        public const string RFCDescription = "RFC_Description";
        public const string RFCGtin = "RFC_GTIN";
        /// <summary>
        /// The constant's name and its text differ. Lookups use the text, "RFC_Product_Code".
        /// </summary>
        public const string RFCManufacturerArticlenumber = "RFC_Product_Code";
        public const string RFCManufacturer = "RFC_Manufacturer";
        public const string RFCSupplierArticlenumber = "RFC_Supplier_Articlenumber";
        public const string RFCSupplier = "RFC_Supplier";
        public const string RFCComments = "RFC_Comments";
        public const string RFCReferenceNumber = "RFC_Reference_Number";
        public const string RFCState = "RFC_State";
        public const string RFCPosNr = "RFC_Pos_Nr";
        public const string RFCPosSub = "RFC_Pos_Sub";

        public const string RFCLength = "RFC_Length";
        public const string RFCLengthTotal = "RFC_Length_Total";
        public const string RFCLengthTotalL = "RFC_Length_Total_L";
        public const string RFCAirflow = "RFC_Air_flow";
        public const string RFCRestriction = "RFC_Restriction";

        public const string RFCSpecial = "RFC_Special";
        
        public const string RFCBccId = "RFC_BccId";
        public const string RFCBccKey = "RFC_BccKey";
        
        public const string RFC_Manufacturer_SAP = "RFC_Manufacturer_SAP";

        /// <summary>
        /// Written with a space, so it names a different parameter from RFCComments, which uses an
        /// underscore.
        /// </summary>
        public const string LPComments = "RFC Comments";
    }

    // transaction names
    public static class TransactionNames
    {
        /// <summary>
        /// App ignores document changes from transactions with these two names. Renaming either
        /// would let grouping mark projects for sync.
        /// </summary>
        public const string Group = "Group";
        public const string Ungroup = "Ungroup";

        public const string RemoveAssemblyElements = "Remove Assembly Elements";
        
        public const string ChangeAssemblyType = "Change Assembly Type";

        public const string ExportIfc = "Export IFC";

        /// <summary>
        /// App sets IsAcquireViewChanged when a change carries this transaction name.
        /// </summary>
        public const string AcquireViews = "Acquire Views";
    }
    
    // view templates
    public static class ViewTemplates
    {
        // parameter ids for view templates
        public const string FieldsParameter = "Fields";
        /// <summary>
        /// The slash in Sorting/Grouping is part of the setting name and must be kept.
        /// </summary>
        public const string FilterParameter = "Filter";
        public const string SortingOrGroupingParameter = "Sorting/Grouping";
        public const string FormattingParameter = "Formatting";
    }
}
