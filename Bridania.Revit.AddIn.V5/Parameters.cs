/*
 * Sets up the add-in's fixed table of shared parameter definitions. Each definition is one
 * ParameterDefinition object held in a static readonly field of Parameters and built by that
 * field's initializer. Other code reaches a definition through its field, for example
 * Parameters.RFC_Special, so the set of parameters is fixed in code and cannot be looked up by
 * name here. Of the 32 entries, four are marked user-modifiable (air flow, comments, reference
 * number and restriction), and the other 28 hold values the add-in itself writes.
 */
namespace Bridania.Revit.AddIn.V5;

// The add-in's shared parameters: one fixed GUID each, name from Constants.Parameters.
// UserModifiable: values the user enters in Revit (the others the add-in writes, clears and hides when empty).
internal sealed class ParameterDefinition
{
    /// <summary>
    /// The GUID is kept as text, not as System.Guid, so any code that needs a Guid value must parse
    /// it. Changing the text makes it a different shared parameter, and the values stored under the
    /// old GUID are no longer found through this definition.
    /// </summary>
    public string Guid { get; set; }
    /// <summary>
    /// Comes from Constants.Parameters rather than a literal here, so renaming that constant
    /// renames the parameter for every use of this definition.
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// Plain settable property with a default of false, so a definition built without it counts as
    /// one the add-in writes.
    /// </summary>
    public bool UserModifiable { get; set; }
}

/// <summary>
/// The fields are readonly, which fixes each reference but not the objects themselves: the
/// properties stay settable, and an assignment anywhere changes the definition for every caller.
/// The fields are kept in alphabetical order of their names.
/// </summary>
internal static class Parameters
{
    public static readonly ParameterDefinition RFC_Address_Number = new() { Guid = "4a5aeda7-79ee-535e-8ae6-f65f2f71a0dc", Name = Constants.Parameters.RFCAddressNumber, UserModifiable = false };
    /// <summary>
    /// One of the four entries with UserModifiable true, so it holds a value entered in Revit
    /// rather than one the add-in fills in.
    /// </summary>
    public static readonly ParameterDefinition RFC_Air_flow = new() { Guid = "a4ac857f-a56e-5036-adfb-7460753e4c4e", Name = Constants.Parameters.RFCAirflow, UserModifiable = true };
    public static readonly ParameterDefinition RFC_Assembly_Date = new() { Guid = "2682966f-239c-5a1a-b015-f9ceeb104515", Name = Constants.Parameters.RFCAssemblyDate, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Assembly_Name = new() { Guid = "8e721af5-3660-5b59-9526-cbdcf2307d6a", Name = Constants.Parameters.RFCAssemblyName, UserModifiable = false };
    public static readonly ParameterDefinition RFC_BccId = new() { Guid = "5ffd91d3-03a5-58b3-93d4-06f480bde457", Name = Constants.Parameters.RFCBccId, UserModifiable = false };
    public static readonly ParameterDefinition RFC_BccKey = new() { Guid = "3b01024a-bc42-598c-84fa-150cec4348e7", Name = Constants.Parameters.RFCBccKey, UserModifiable = false };
    public static readonly ParameterDefinition RFC_City = new() { Guid = "305a1106-b7a9-54bb-808c-851efda6b828", Name = Constants.Parameters.RFCCity, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Comments = new() { Guid = "1ece47a4-4db6-5a03-93da-69a1180adb45", Name = Constants.Parameters.RFCComments, UserModifiable = true };
    public static readonly ParameterDefinition RFC_Description = new() { Guid = "72b515cd-7f2d-5f42-baf3-0ef7c14168a5", Name = Constants.Parameters.RFCDescription, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Gtin = new() { Guid = "989e67de-681d-518e-8eb2-d4cb593426a2", Name = Constants.Parameters.RFCGtin, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Import_Date = new() { Guid = "3fda78cc-86a5-55d1-a66a-d76e4563451a", Name = Constants.Parameters.RFCImportDate, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Length = new() { Guid = "a8baed94-6858-599d-a484-8f7611c976d0", Name = Constants.Parameters.RFCLength, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Length_Total = new() { Guid = "9998e2fb-876f-5269-b42d-67a59d68be7a", Name = Constants.Parameters.RFCLengthTotal, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Length_Total_L = new() { Guid = "6e760563-e108-5e38-a2b2-24c756912ac6", Name = Constants.Parameters.RFCLengthTotalL, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Manufacturer = new() { Guid = "4e2693e3-e6bc-5bde-9b56-c6a10eb3fbad", Name = Constants.Parameters.RFCManufacturer, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Manufacturer_Articlenumber = new() { Guid = "b2efc2d9-8ed8-50b0-a46e-453a680db61b", Name = Constants.Parameters.RFCManufacturerArticlenumber, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Manufacturer_SAP = new() { Guid = "7f9092d9-68cf-5d87-9bf0-b6e1e1e1afad", Name = Constants.Parameters.RFC_Manufacturer_SAP, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Pos_Nr = new() { Guid = "3ff7df1f-6d26-580e-863c-d0b13e2788de", Name = Constants.Parameters.RFCPosNr, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Pos_Sub = new() { Guid = "4209027a-f641-5701-8790-b7427927e11a", Name = Constants.Parameters.RFCPosSub, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Project_Guid = new() { Guid = "9d28ee7c-f812-5337-93f4-adfe1a3ca5c7", Name = Constants.Parameters.RFCProjectGuid, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Project_Name = new() { Guid = "4e707857-b803-5b26-8128-297bb3ea63c9", Name = Constants.Parameters.RFCProjectName, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Project_Number = new() { Guid = "d951d587-9c94-5a39-a956-94e13beba409", Name = Constants.Parameters.RFCProjectNumber, UserModifiable = false };
    /// <summary>
    /// User-modifiable, like RFC_Restriction on the next line.
    /// </summary>
    public static readonly ParameterDefinition RFC_Reference_Number = new() { Guid = "2a96a567-2c81-56d9-acb2-91eabf55ff30", Name = Constants.Parameters.RFCReferenceNumber, UserModifiable = true };
    public static readonly ParameterDefinition RFC_Restriction = new() { Guid = "b15faa6c-2962-5718-af02-6014be494400", Name = Constants.Parameters.RFCRestriction, UserModifiable = true };
    public static readonly ParameterDefinition RFC_Schedule_Date = new() { Guid = "0cd7d549-d0a8-5f39-b4e1-cc7f1424a430", Name = Constants.Parameters.RFCScheduleDate, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Schedule_Name = new() { Guid = "cd70233e-ec88-5331-a9ad-273a0d2b01e5", Name = Constants.Parameters.RFCScheduleName, UserModifiable = false };
    /// <summary>
    /// SyncHelper.UpdateParametersForSpecialArticleElements is documented as marking the elements
    /// of special articles with this parameter.
    /// </summary>
    public static readonly ParameterDefinition RFC_Special = new() { Guid = "3322bdec-902a-5535-abb3-18f4d876ea9b", Name = Constants.Parameters.RFCSpecial, UserModifiable = false };
    public static readonly ParameterDefinition RFC_State = new() { Guid = "9aff41f5-a65f-5955-a44f-8bc19825cf40", Name = Constants.Parameters.RFCState, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Supplier = new() { Guid = "66c52eca-6c37-57c0-b294-76177f7821ef", Name = Constants.Parameters.RFCSupplier, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Supplier_Articlenumber = new() { Guid = "03ddccf5-60df-5cc2-ac76-ee1825139c21", Name = Constants.Parameters.RFCSupplierArticlenumber, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Work_Number = new() { Guid = "d2b6758e-339e-5941-bafd-854e885d667a", Name = Constants.Parameters.RFCWorkNumber, UserModifiable = false };
    public static readonly ParameterDefinition RFC_Zip_Code = new() { Guid = "071da7e1-4bf2-5211-b470-fbc174fd4903", Name = Constants.Parameters.RFCZipCode, UserModifiable = false };
}
