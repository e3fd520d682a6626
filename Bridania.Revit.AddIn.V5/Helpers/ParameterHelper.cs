/*
 * Creates shared parameters in a Revit document when they are missing, and writes article, project
 * and position data into them, on model elements and on Project Information. Most entry points
 * open a TransactionGroup, ensure the needed parameters exist through CreateIfNotExist, and write
 * the values inside a transaction. They then assimilate the group, or roll it back if assimilation
 * does not commit. Parameter definitions are built in a temporary shared-parameter file and bound
 * in a second transaction, with a single retry tracked by a static counter. Redundant and known
 * element ids come from a REST API, queried with the user token and the project GUID. The
 * length-total pass follows MEP connectors between elements of one article number, sums RFC_Length
 * over each connected run and numbers the runs.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Bridania.Revit.Utility;

namespace Bridania.Revit.AddIn.V5.Helpers
{
    /// <summary>
    /// Holds no state except retryCounter, and each method receives the Document it works on.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal static class ParameterHelper
    {
        /// <summary>
        /// Shared by all calls. InsertBindingMap increments it on every failed binding and retries
        /// Create only when the count is exactly 1, so a second failure in a row is not retried. It
        /// is set back to 0 after the retry call returns.
        /// </summary>
        private static int retryCounter;

        /// <summary>
        /// Ensures that every element-level parameter written by SetRfcParameters and by the
        /// clearing path exists. Most are text. RFC_Length and RFC_Length_Total_L use the length
        /// spec and RFC_Air_flow uses the air-flow spec, while RFC_Length_Total holds the
        /// millimetre sum as text. Each call checks for the parameter first, so running this again
        /// adds nothing that is already found.
        /// </summary>
        private static void CreateParameters(Document document)
        {
            CreateIfNotExist(document, Parameters.RFC_Assembly_Name, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Assembly_Date, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Schedule_Name, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Schedule_Date, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Description, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Gtin, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Manufacturer_Articlenumber, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Manufacturer, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Supplier_Articlenumber, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Supplier, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Comments, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Reference_Number, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_State, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Pos_Nr, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Pos_Sub, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Length, CommonParameterType.Double);
            CreateIfNotExist(document, Parameters.RFC_Length_Total, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Length_Total_L, CommonParameterType.Double);
            CreateIfNotExist(document, Parameters.RFC_Air_flow, CommonParameterType.Airflow);
            CreateIfNotExist(document, Parameters.RFC_Restriction, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Special, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Manufacturer_SAP, CommonParameterType.Text);
        }

        /// <summary>
        /// Creates the project-level parameters that SetProjectDetails writes. The true flag binds
        /// them only to the Project Information category.
        /// </summary>
        private static void CreateProjectParameters(Document document)
        {
            CreateIfNotExist(document, Parameters.RFC_Project_Guid, CommonParameterType.Text, true);
            CreateIfNotExist(document, Parameters.RFC_Work_Number, CommonParameterType.Text, true);
            CreateIfNotExist(document, Parameters.RFC_Project_Name, CommonParameterType.Text, true);
            CreateIfNotExist(document, Parameters.RFC_Project_Number, CommonParameterType.Text, true);
            CreateIfNotExist(document, Parameters.RFC_Zip_Code, CommonParameterType.Text, true);
            CreateIfNotExist(document, Parameters.RFC_City, CommonParameterType.Text, true);
            CreateIfNotExist(document, Parameters.RFC_Address_Number, CommonParameterType.Text, true);
        }

        /// <summary>
        /// A smaller set used by UpdateRfcParameters. It includes RFC_Import_Date, which
        /// CreateParameters does not create.
        /// </summary>
        private static void CreateRFCParameters(Document document)
        {
            CreateIfNotExist(document, Parameters.RFC_Gtin, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Manufacturer_Articlenumber, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Manufacturer, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Description, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Supplier, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Supplier_Articlenumber, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Length, CommonParameterType.Double);
            CreateIfNotExist(document, Parameters.RFC_Import_Date, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Comments, CommonParameterType.Text);
            CreateIfNotExist(document, Parameters.RFC_Reference_Number, CommonParameterType.Text);
        }

        /// <summary>
        /// Looks the parameter up by its GUID on the ProjectInformation element and calls Create
        /// only when that lookup returns null. The GUID string in the definition must parse, or the
        /// Guid constructor throws before anything is created.
        /// </summary>
        internal static void CreateIfNotExist(Document document, ParameterDefinition parameterDef,
            CommonParameterType paramType, bool isProjectParameter = false)
        {
            var parameterGuid = new Guid(parameterDef.Guid);
            if (document.ProjectInformation!.get_Parameter(parameterGuid) == null)
            {
                Create(document, parameterDef, paramType, isProjectParameter);
            }
        }

        /// <summary>
        /// Works in two steps. A first transaction builds the ExternalDefinition and the
        /// CategorySet, and InsertBindingMap then binds them in a transaction of its own. The two
        /// locals are filled inside the lambda and read after it, so binding depends on that
        /// transaction having run the lambda.
        /// </summary>
        private static void Create(Document document, ParameterDefinition parameterDef, CommonParameterType paramType,
            bool isProjectParameter = false)
        {
            ExternalDefinition externalDefinition = null;
            CategorySet categories = null;

            document.ExecuteWithinTransaction("Parameter Creation setup", () =>
            {
                // Saves the user's shared-parameter file path so it can be restored once the
                // definition exists.
                var originalFile = document.Application.SharedParametersFilename;
                // A new empty .txt file with a random name in the temp folder becomes the
                // shared-parameter file, so the definition group is created in a throwaway file
                // and not in the user's file.
                string tempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                    System.IO.Path.GetRandomFileName()) + ".txt";
                // File.Create returns an open stream, and disposing it at once leaves an empty
                // file that Revit can open as the shared-parameter file.
                using (System.IO.File.Create(tempFile))
                {
                    document.Application.SharedParametersFilename = tempFile;
                }

                // The definition takes the fixed GUID from parameterDef. That lets later
                // get_Parameter(Guid) lookups find the same shared parameter in any document.
                var eco = GetExternalDefinitionCreationOptions(parameterDef.Name, paramType);
                // UserModifiable false makes the parameter read-only in the Revit user interface,
                // while the add-in still writes it through the API.
                eco.GUID = new Guid(parameterDef.Guid);
                eco.UserModifiable = parameterDef.UserModifiable;
                // Parameters the user may not edit are hidden when they have no value.
                // SaveParameter checks this flag to clear such parameters instead of setting an
                // empty string.
                eco.HideWhenNoValue = !parameterDef.UserModifiable;
                eco.Visible = true;
                // Opens the temporary file, adds a group to it and creates the definition in that
                // group. The result is cast to ExternalDefinition for binding.
                externalDefinition = document.Application.OpenSharedParameterFile().Groups
                    .Create("TemporaryDefintionGroup").Definitions.Create(eco) as ExternalDefinition;
                // Restores the original path and deletes the temporary file. The
                // ExternalDefinition object is still used afterwards for the binding.
                document.Application.SharedParametersFilename = originalFile;
                System.IO.File.Delete(tempFile);

                categories = document.Application.Create.NewCategorySet();
                if (isProjectParameter)
                {
                    // Project parameters are bound to Project Information and nothing else.
                    categories.Insert(document.Settings.Categories.get_Item(BuiltInCategory.OST_ProjectInformation));
                }
                else
                {
                    // These categories are excluded when element-level parameters are bound.
                    List<ElementId> ids =
                        [
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_ProjectInformation).Id,             // Project Information
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Areas).Id,                           // Areas
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_DetailComponents).Id,                // Detail components
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Grids).Id,                           // Grids
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_HVAC_Zones).Id,                      // HVAC zones
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Levels).Id,                          // Levels
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Mass).Id,                            // Mass
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Rooms).Id,                           // Rooms
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Toposolid).Id,                       // Toposolid
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Sheets).Id,                          // Sheets
                            document.Settings.Categories.get_Item(BuiltInCategory.OST_Assemblies).Id                       // Assemblies
                        ];
                    var categoryMap = document.Settings.Categories;
                    foreach (Category category in categoryMap)
                    {
                        // A category is added only when all three conditions hold: it allows bound
                        // parameters, it is a model category, and its Id is not in the exclusion
                        // list.
                        if (category.AllowsBoundParameters && category.CategoryType == CategoryType.Model &&
                            !ids.Contains(category.Id))
                        {
                            categories.Insert(category);
                        }
                    }
                }
            });

            // Binding runs after the setup transaction has returned, so the definition and
            // categories computed there are passed in.
            InsertBindingMap(document, parameterDef, paramType, isProjectParameter, externalDefinition, categories);
        }

        /// <summary>
        /// Binds the definition to the categories as an instance parameter in the Data group,
        /// inside its own transaction. Insert is used when the definition is not yet bound.
        /// ReInsert replaces an existing binding for the same definition with the new category set.
        /// </summary>
        private static void InsertBindingMap(Document document, ParameterDefinition parameterDef,
            CommonParameterType paramType, bool isProjectParameter, ExternalDefinition externalDefinition,
            CategorySet categories)
        {
            try
            {
                document.ExecuteWithinTransaction("Insert binding map", () =>
                {
                    // An instance binding gives each element in the categories its own value, not
                    // one value per type.
                    var instanceBinding = document.Application.Create.NewInstanceBinding(categories);
                    if (!document.ParameterBindings.Contains(externalDefinition))
                    {
                        document.ParameterBindings.Insert(externalDefinition, instanceBinding, GroupTypeId.Data);
                    }
                    else
                    {
                        document.ParameterBindings.ReInsert(externalDefinition, instanceBinding, GroupTypeId.Data);
                    }
                });
            }
            catch (Exception e)
            {
                // On failure the exception is sent to telemetry, with the running retry count
                // attached as a property.
                retryCounter++;
                var properties = new Dictionary<string, string>
                {
                    { "RetryCount", retryCounter.ToString() }
                };
                TelemetryHandler.TelemetryClient.TrackException(e, properties);

                // A retry happens only when the definition object is no longer valid and this is
                // the first failure. The retry calls Create again, which builds a new temporary
                // file and definition, and the counter is reset after that call. In every other
                // case the error is only reported and the binding is not made.
                if (!externalDefinition.IsValidObject && retryCounter == 1)
                {
                    Create(document, parameterDef, paramType, isProjectParameter);
                    retryCounter = 0;
                }
            }
        }

        /// <summary>
        /// Returns the Project Information value for the given GUID as display text, or null when
        /// Project Information or the parameter is missing. It is used to read the stored project
        /// GUID.
        /// </summary>
        internal static string? Get(Document document, string parameterGuid)
        {
            return document.ProjectInformation?.get_Parameter(new Guid(parameterGuid))?.AsValueString();
        }

        /// <summary>
        /// Maps the common type to a Revit spec. Double becomes the length spec, whose internal
        /// unit is feet, and Airflow becomes the air-flow spec. Text and any other value become
        /// plain text.
        /// </summary>
        private static ExternalDefinitionCreationOptions GetExternalDefinitionCreationOptions(string parameterName,
            CommonParameterType parameterType)
        {
            switch (parameterType)
            {
                case CommonParameterType.Double:
                    {
                        return new ExternalDefinitionCreationOptions(parameterName, SpecTypeId.Length);
                    }
                case CommonParameterType.Airflow:
                    {
                        return new ExternalDefinitionCreationOptions(parameterName, SpecTypeId.AirFlow);
                    }
                default:
                    {
                        return new ExternalDefinitionCreationOptions(parameterName, SpecTypeId.String.Text);
                    }
            }
        }

        /// <summary>
        /// Copies each listed element's length into RFC_Length, looking each element up by its
        /// unique id.
        /// </summary>
        private static void SaveRfcLengthParameters(Document doc, List<string> elementUniqueIds)
        {
            foreach (var elementUniqueId in elementUniqueIds)
            {
                var element = doc.GetElement(elementUniqueId);
                SaveLengthParameter(element);
            }
        }

        /// <summary>
        /// Reads every parameter named by Constants.Length as display text. Each value that parses
        /// as a number is treated as millimetres and written to RFC_Length in feet. For example, a
        /// display value of 3048 is stored as 10 feet. If several such parameters parse, the last
        /// one written wins, and values that do not parse are skipped.
        /// </summary>
        private static void SaveLengthParameter(Element element)
        {
            var parameters = element.GetParameters(Constants.Length);

            foreach (var parameter in parameters)
            {
                var value = parameter.AsValueString();
                if (double.TryParse(value, out var valueDouble))
                {
                    // RFC_Length uses the length spec, stored internally in feet, so the
                    // millimetre value is converted before Set.
                    var valueInFeet = UnitUtils.Convert(valueDouble, UnitTypeId.Millimeters, UnitTypeId.Feet);
                    element.get_Parameter(new Guid(Parameters.RFC_Length.Guid)).Set(valueInFeet);
                }
            }
        }

        /// <summary>
        /// String overload for many elements. It applies the single-element SaveParameter to each
        /// unique id.
        /// </summary>
        private static void SaveParameter(Document doc, List<string> elementUniqueIds, ParameterDefinition parameterDef,
            string? value)
        {
            foreach (var elementUniqueId in elementUniqueIds)
            {
                var element = doc.GetElement(elementUniqueId);
                SaveParameter(doc, parameterDef, value, element);
            }
        }

        /// <summary>
        /// Normally calls Set with the value as given. The value is cleared instead when the
        /// parameter is not user modifiable, the value is null or whitespace, the parameter is
        /// shared, and its SharedParameterElement is marked hide-when-no-value. All four conditions
        /// must hold, and then the parameter stays empty and hidden instead of holding empty text.
        /// </summary>
        private static void SaveParameter(Document doc, ParameterDefinition parameterDef, string? value, Element element)
        {
            var parameter = element.get_Parameter(new Guid(parameterDef.Guid));
            if (!parameterDef.UserModifiable && string.IsNullOrWhiteSpace(value) && parameter.IsShared)
            {
                // For a shared parameter, parameter.Id refers to its SharedParameterElement. That
                // element holds the hide-when-no-value setting chosen at creation.
                var sharedParameterElement = doc.GetElement(parameter.Id) as SharedParameterElement;
                if (sharedParameterElement?.ShouldHideWhenNoValue() == true)
                {
                    parameter.ClearValue();
                    return;
                }
            }

            parameter.Set(value);
        }

        /// <summary>
        /// Numeric overload that sets a double directly. It is used for the feet value of
        /// RFC_Length_Total_L.
        /// </summary>
        private static void SaveParameter(Document doc, List<string> elementUniqueIds, ParameterDefinition parameterDef,
            double value)
        {
            foreach (var elementUniqueId in elementUniqueIds)
            {
                var element = doc.GetElement(elementUniqueId);
                var parameter = element.get_Parameter(new Guid(parameterDef.Guid));
                parameter.Set(value);
            }
        }

        /// <summary>
        /// Returns the stored project GUID when it parses and is not empty. Otherwise it shows the
        /// synchronisation window modally and, when the dialog returns true, takes the GUID from
        /// the window's Tag. It returns Guid.Empty when the dialog is cancelled or the Tag does not
        /// hold a non-empty GUID, and the callers in this class pass that value on to the API.
        /// </summary>
        internal static Guid GetProjectGuid(Document doc, UIApplication? uIApplication = null)
        {
            var valueExists = Guid.TryParse(Get(doc, Parameters.RFC_Project_Guid.Guid), out var value);
            if (valueExists && value != Guid.Empty)
            {
                return value;
            }

            var dlg = new BaseWindow(uIApplication, Routes.FirstSynchronization, "Synchronize model",
                WindowSizes.SynchronizeModel);

            // ShowDialog returns bool?, and GetValueOrDefault treats null as false.
            if (dlg.ShowDialog().GetValueOrDefault())
            {
                if (Guid.TryParse(dlg.Tag.ToString(), out value) && value != Guid.Empty)
                {
                    return value;
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Extension variant that never prompts: a missing or unparsable value gives Guid.Empty.
        /// </summary>
        internal static Guid GetProjectGuidValue(this Document doc)
        {
            var valueExists = Guid.TryParse(Get(doc, Parameters.RFC_Project_Guid.Guid), out var value);
            return valueExists ? value : Guid.Empty;
        }

        /// <summary>
        /// Creates the project parameters and writes every field of bomProject into Project
        /// Information, all inside one transaction group. After Assimilate the creation
        /// transactions and the value transaction form one undo step. It returns false only when
        /// assimilation does not commit. If the group does not start, it skips all work and returns
        /// true.
        /// </summary>
        internal static bool SetProjectDetails(Document document, BomProjectDto bomProject)
        {
            using (var tg = new TransactionGroup(document))
            {
                var tgStart = tg.Start("Set Project Details");
                if (tgStart == TransactionStatus.Started)
                {
                    // Parameters are created inside the group before the value transaction,
                    // because the values are written through a GUID lookup on Project Information.
                    CreateProjectParameters(document);

                    document.ExecuteWithinTransaction("Set project parameter value", () =>
                    {
                        // The GUID is stored as text in its default hyphenated form, which
                        // GetProjectGuid later parses back.
                        document.ProjectInformation!
                            .get_Parameter(new Guid(Parameters.RFC_Project_Guid.Guid))
                            .Set(bomProject.ProjectGuid.ToString());
                        document.ProjectInformation!
                            .get_Parameter(new Guid(Parameters.RFC_Work_Number.Guid))
                            .Set(bomProject.WorkNumber);
                        document.ProjectInformation!
                            .get_Parameter(new Guid(Parameters.RFC_Project_Name.Guid))
                            .Set(bomProject.ProjectName);
                        document.ProjectInformation!
                            .get_Parameter(new Guid(Parameters.RFC_Project_Number.Guid))
                            .Set(bomProject.ProjectNumber);
                        document.ProjectInformation!
                            .get_Parameter(new Guid(Parameters.RFC_Zip_Code.Guid))
                            .Set(bomProject.ZipCode);
                        document.ProjectInformation!
                            .get_Parameter(new Guid(Parameters.RFC_City.Guid))
                            .Set(bomProject.City);
                        document.ProjectInformation!
                            .get_Parameter(new Guid(Parameters.RFC_Address_Number.Guid))
                            .Set(bomProject.AddressPlusNumber);
                    });

                    // Assimilate merges the inner transactions into one undo entry. Any status
                    // other than Committed rolls the group back.
                    var tgAssimilate = tg.Assimilate();
                    if (tgAssimilate != TransactionStatus.Committed)
                    {
                        tg.RollBack();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Asks the API which element unique ids are redundant for the whole project, then clears
        /// their RFC values. The request is awaited synchronously. GetProjectGuid may first prompt
        /// the user when no GUID is stored.
        /// </summary>
        internal static ResultStatus ClearRedundantRfcParameters(Document doc)
        {
            var projectGuid = GetProjectGuid(doc);

            var bomElementApi = RestService.For<IBomElementApi>(Urls.ApiUrl);
            // Common.User may be null, in which case a null token is sent.
            var itemsInBom = bomElementApi.GetRedundantAsync(Common.User?.Token, projectGuid).GetAwaiter().GetResult();
            // A HashSet gives constant-time lookups when document elements are matched against it,
            // and duplicate ids from the API collapse into one.
            var redundantUniqueIds = itemsInBom.ToHashSet();

            return ClearRedundantRfcParameters(doc, redundantUniqueIds);
        }

        /// <summary>
        /// Same flow as the project-wide overload, limited to the assembly whose type unique id is
        /// given.
        /// </summary>
        internal static ResultStatus ClearRedundantRfcParameters(Document doc, string assemblyTypeUniqueId)
        {
            var projectGuid = GetProjectGuid(doc);

            var bomElementApi = RestService.For<IBomElementApi>(Urls.ApiUrl);
            var itemsInBom = bomElementApi
                .GetRedundantByAssemblyAsync(Common.User?.Token, projectGuid, assemblyTypeUniqueId)
                .GetAwaiter().GetResult();
            var redundantUniqueIds = itemsInBom.ToHashSet();

            return ClearRedundantRfcParameters(doc, redundantUniqueIds);
        }

        /// <summary>
        /// Indexes every element from ElementHelper.GetAll by UniqueId. It then ensures the
        /// parameters exist and clears the values of the redundant ids, all inside one transaction
        /// group. Exceptions raised inside the try become an Error result carrying the message. A
        /// group that does not start returns Success with no changes.
        /// </summary>
        private static ResultStatus ClearRedundantRfcParameters(Document doc, HashSet<string> redundantUniqueIds)
        {
            var docElements = ElementHelper.GetAll(doc)
                .ToDictionary(k => k.UniqueId, v => v);

            try
            {
                // The using declaration disposes the group when the try block is left, including
                // through the early return.
                using var tg = new TransactionGroup(doc);

                var tgStart = tg.Start("Clear Parameter");
                if (tgStart == TransactionStatus.Started)
                {
                    // Creation runs inside the group and before the clearing transaction, because
                    // the clearing writes look each parameter up by GUID on every element.
                    CreateParameters(doc);

                    doc.ExecuteWithinTransaction("Clear Value", () =>
                    {
                        ClearRedundantRfcParameters(doc, docElements, redundantUniqueIds);
                    });

                    var tgAssimilate = tg.Assimilate();
                    if (tgAssimilate != TransactionStatus.Committed)
                    {
                        tg.RollBack();
                        return new ResultStatus
                        {
                            Status = ResultStatusFlag.Error, ExceptionMessage = "Unable to clear parameter"
                        };
                    }
                }

                return new ResultStatus { Status = ResultStatusFlag.Success };
            }
            catch (Exception e)
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
            }
        }

        /// <summary>
        /// Keeps only the redundant ids that exist in the document snapshot, so ids the API knows
        /// but the model lacks are ignored. It returns early when none match.
        /// </summary>
        private static void ClearRedundantRfcParameters(Document doc, Dictionary<string, Element> docElements,
            HashSet<string> redundantUniqueIds)
        {
            var elementUniqueIdsForArticle =
                docElements
                    .Where(x => redundantUniqueIds.Contains(x.Key))
                    .Select(x => x.Key)
                    .ToList();

            if (elementUniqueIdsForArticle.Count == 0)
            {
                return;
            }

            // A null literal cannot convert to double, so every call here binds to the string?
            // overload, including the ones for RFC_Length and RFC_Length_Total_L.
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Length, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_State, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Pos_Nr, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Pos_Sub, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Assembly_Name, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Assembly_Date, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Description, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Gtin, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Manufacturer_Articlenumber, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Manufacturer, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Supplier_Articlenumber, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Supplier, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Length_Total, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Length_Total_L, null);
            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Manufacturer_SAP, null);
        }

        /// <summary>
        /// Main write path for an assembly's articles. It ungroups the affected elements and builds
        /// a snapshot of all document elements by UniqueId. Then, in one transaction group, it
        /// creates missing parameters, writes each article's values and computes the length totals
        /// in a single transaction. Any exception becomes an Error result with its message, and a
        /// failed assimilation rolls back and reports an error.
        /// </summary>
        internal static ResultStatus SetRfcParameters(Document doc, List<BomArticleDto> bomArticles,
            string assemblyName)
        {
            try
            {
                // Ungrouping runs before the snapshot, so the dictionary is built from the model
                // as it stands after GroupHelper has run.
                GroupHelper.Ungroup(doc, bomArticles);

                var docElements = ElementHelper.GetAll(doc)
                    .ToDictionary(k => k.UniqueId, v => v);

                using var tg = new TransactionGroup(doc);

                var tgStart = tg.Start("Update Parameter");
                if (tgStart == TransactionStatus.Started)
                {
                    CreateParameters(doc);

                    doc.ExecuteWithinTransaction("Update Value", () =>
                    {
                        // Numbers articles in list order starting at 1. It advances only for
                        // articles that have at least one matching element, so a skipped article
                        // leaves no gap.
                        var index = 1;
                        foreach (var bomArticle in bomArticles)
                        {
                            // The article's redundant ids are cleared first and then removed from
                            // its own id set. An id that appears in both lists ends up cleared and
                            // is not written again.
                            var articleElementUniqueIds = bomArticle.GetElementUniqueIds().ToHashSet();
                            var redundantElementUniqueIdsForArticle =
                                bomArticle.GetRedundantElementUniqueIds().ToHashSet();

                            ClearRedundantRfcParameters(doc, docElements, redundantElementUniqueIdsForArticle);

                            articleElementUniqueIds =
                                articleElementUniqueIds.Where(x => !redundantElementUniqueIdsForArticle.Contains(x))
                                    .ToHashSet();

                            // Restricts the ids to those present in the snapshot. Their order
                            // follows the snapshot dictionary, and that order sets the sub
                            // positions below.
                            var elementUniqueIdsForArticle =
                                docElements
                                    .Where(x => articleElementUniqueIds.Contains(x.Key))
                                    .Select(x => x.Key)
                                    .ToList();

                            // Articles with no element in the model are skipped, after their
                            // redundant ids have already been cleared.
                            if (elementUniqueIdsForArticle.Count == 0)
                            {
                                continue;
                            }

                            // Length is written first, so RFC_Length already holds its value when
                            // SetRFCLengthTotal reads it back at the end.
                            SaveRfcLengthParameters(doc, elementUniqueIdsForArticle);

                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_State,
                                GetArticleState(bomArticle));

                            // Post-increment: the first article with elements gets "1", the next
                            // gets "2", and so on.
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Pos_Nr,
                                (index++).ToString());
                            // Each element of the article gets its own sub position in list order,
                            // so three elements get 1, 2 and 3. SetRFCLengthTotal may later
                            // overwrite these with run positions.
                            var subIndex = 1;
                            foreach (var elementUniqueId in elementUniqueIdsForArticle)
                            {
                                SaveParameter(doc, new List<string> { elementUniqueId }, Parameters.RFC_Pos_Sub, subIndex.ToString());
                                subIndex++;
                            }

                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Assembly_Name, assemblyName);
                            // The date is written in local time as day, month and year separated
                            // by dashes.
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Assembly_Date,
                                DateTime.Now.ToString("dd-MM-yyyy"));
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Description,
                                bomArticle.Description);
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Gtin, bomArticle.GTIN);
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Manufacturer_Articlenumber,
                                bomArticle.ArticleNumber);
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Manufacturer,
                                bomArticle.Manufacturer);
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Supplier_Articlenumber,
                                bomArticle.SupplierArticleNumber);
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Supplier,
                                bomArticle.Supplier);
                            SaveParameter(doc, elementUniqueIdsForArticle, Parameters.RFC_Manufacturer_SAP,
                                bomArticle.ManufacturerSAP);
                        }

                        // Runs once after all articles, inside the same transaction, so its writes
                        // join the same undo step.
                        SetRFCLengthTotal(doc, docElements, bomArticles);
                    });

                    var tgAssimilate = tg.Assimilate();
                    if (tgAssimilate != TransactionStatus.Committed)
                    {
                        tg.RollBack();
                        return new ResultStatus
                        {
                            Status = ResultStatusFlag.Error, ExceptionMessage = "Unable to update parameter"
                        };
                    }
                }

                return new ResultStatus { Status = ResultStatusFlag.Success };
            }
            catch (Exception e)
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
            }
        }

        /// <summary>
        /// Writes catalogue data to each article's elements: identification, supplier, import date
        /// and length. It does not call GroupHelper and computes no positions. It returns false
        /// only when assimilation does not commit. Exceptions are not caught here.
        /// </summary>
        internal static bool UpdateRfcParameters(Document doc, List<BomArticleDto> bomArticles, bool ungroupGroups)
        {
            using (var tg = new TransactionGroup(doc))
            {
                var tgStart = tg.Start("Update RFC Parameter");
                if (tgStart == TransactionStatus.Started)
                {
                    // Ensures only the parameters that the per-article update writes.
                    CreateRFCParameters(doc);

                    doc.ExecuteWithinTransaction("Update value", () =>
                    {
                        foreach (var bomArticle in bomArticles)
                        {
                            UpdateRfcParameters(doc, bomArticle, ungroupGroups);
                        }
                    });

                    var tgAssimilate = tg.Assimilate();
                    if (tgAssimilate != TransactionStatus.Committed)
                    {
                        tg.RollBack();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Splits the semicolon-separated ElementUniqueIds string, and any id with no matching
        /// element is skipped. An element inside a group whose type has more than one instance is
        /// ungrouped when ungroupGroups is true, and otherwise left untouched.
        /// </summary>
        private static void UpdateRfcParameters(Document doc, BomArticleDto bomArticle, bool ungroupGroups)
        {
            bomArticle.ElementUniqueIds.Split(';').ToList().ForEach(x =>
            {
                var element = doc.GetElement(x);

                if (element == null)
                {
                    return;
                }

                // A GroupId value above 0 means the element belongs to a group. Elements outside a
                // group carry the invalid id, whose value is -1.
                if (element.GroupId.Value > 0)
                {
                    var group = doc.GetElement(element.GroupId) as Group;

                    // A group whose type has a single instance is left as it is, and its member is
                    // written directly.
                    if (group.GroupType.Groups.Size > 1)
                    {
                        if (ungroupGroups)
                        {
                            group.UngroupMembers();
                        }
                        else
                        {
                            // Returning from the lambda skips only this element, and ForEach moves
                            // on to the next id.
                            return;
                        }
                    }
                }

                SaveParameter(doc, Parameters.RFC_Gtin, bomArticle.GTIN, element);
                SaveParameter(doc, Parameters.RFC_Manufacturer_Articlenumber, bomArticle.ArticleNumber, element);
                SaveParameter(doc, Parameters.RFC_Manufacturer, bomArticle.Manufacturer, element);
                SaveParameter(doc, Parameters.RFC_Description, bomArticle.Description, element);
                SaveParameter(doc, Parameters.RFC_Supplier, bomArticle.Supplier, element);
                SaveParameter(doc, Parameters.RFC_Supplier_Articlenumber, bomArticle.SupplierArticleNumber, element);
                SaveParameter(doc, Parameters.RFC_Import_Date, DateTime.Now.ToString("dd-MM-yyyy"), element);
                SaveLengthParameter(element);
            });
        }

        /// <summary>
        /// Computes, per article number, the summed length of each connected run of elements. It
        /// fetches the compressed list of known elements for the project from the API and
        /// decompresses it. It keeps the known elements that belong to the given articles and exist
        /// in the snapshot, and records which of the article's elements each one connects to
        /// through MEP connectors. It then walks each run and writes the total and the position to
        /// all of its members.
        /// </summary>
        private static void SetRFCLengthTotal(Document doc, Dictionary<string, Element> docElements,
            List<BomArticleDto> articleList)
        {
            var revitProjectGuid = GetProjectGuid(doc);

            var bomElementApi = RestService.For<IBomElementApi>(Urls.ApiUrl);
            // The request is awaited synchronously, and GetProjectGuid may open the
            // synchronisation dialog when no GUID is stored.
            var compressedBomElements = bomElementApi.GetKnownAsync(Common.User?.Token, revitProjectGuid).GetAwaiter().GetResult();
            var knownElementDtos = Compression.Decompress<IEnumerable<ElementDto>>(compressedBomElements);

            List<BomElementModel> lengthTotalElements = [];
            // Each article becomes a sequence of BomElementDto that pairs an element id with the
            // article's ArticleNumber.
            foreach (var bomElementDtosForArticle in articleList.Select(article
                => article.GetElementUniqueIds().Select(x => new BomElementDto
                {
                    UniqueId = x,
                    ArticleNumber = article.ArticleNumber
                })))
            {
                // Models for all of the article's ids, known or not, form the pool in which
                // connections are searched.
                var bomElementsModels = bomElementDtosForArticle.Select(x => new BomElementModel(x)).ToList();
                var relatedUniqueIds = bomElementsModels.Select(x => x.UniqueId).ToList();

                if (relatedUniqueIds is not null)
                {
                    // Only known elements that belong to this article and are still in the
                    // document go on, so elements outside this set get no total.
                    var relatedElementDtos = knownElementDtos
                        .Where(e => relatedUniqueIds.Exists(id => id.Equals(e.UniqueId)) && docElements.ContainsKey(e.UniqueId)).ToList();

                    var relatedBomElementModels = relatedElementDtos
                        .Select(x => new BomElementModel(x))
                        .ToList();
                    relatedBomElementModels
                        .ForEach(bomElement =>
                        {
                            // Connections are searched only among the current article's element
                            // models, so links to other articles' elements are not recorded.
                            SetConnectedUniqueIds(bomElementsModels, bomElement, docElements[bomElement.UniqueId]);
                        });
                    lengthTotalElements.AddRange(relatedBomElementModels);
                }
            }

            if (lengthTotalElements.Count > 0)
            {
                var updatedElements = new List<BomElementModel>();
                // Elements with recorded connections come first and the others are appended after
                // them, so runs tend to start from a connected element.
                var orderedList = lengthTotalElements.Where(e =>
                        e.ConnectedUniqueIds is not null && e.ConnectedUniqueIds.Count > 0)
                    .ToList();
                orderedList.AddRange(lengthTotalElements.Where(e =>
                    !orderedList.Exists(ol => ol.Equals(e))));

                // Grouping by ArticleNumber restarts the position counter at 1 for each article
                // number.
                var groupings = orderedList
                    .GroupBy(x => x.ArticleNumber)
                    .Select(x => x)
                    .ToList();

                foreach (var grouping in groupings)
                {
                    var position = 1;
                    // An element already reached through an earlier run is skipped, so each run is
                    // written once and the position advances once per new run. For example, if A
                    // and B are connected and C stands alone, all of one article, then A and B get
                    // position 1 with the sum of both lengths and C gets position 2 with its own
                    // length.
                    foreach (var element in grouping)
                    {
                        if (updatedElements.Exists(e => e.UniqueId.Equals(element.UniqueId)))
                        {
                            continue;
                        }

                        updatedElements.AddRange(CalculateRFCLengthTotal(doc, lengthTotalElements, element, position++));
                    }
                }
            }
        }

        /// <summary>
        /// Takes connectors from a family instance's MEP model, or from an MEP curve such as a pipe
        /// or duct. Other element types have none and keep ConnectedUniqueIds null, which
        /// GetConnectedElementModels treats as having no connections. When connectors exist, the
        /// list is reset to empty before it is filled.
        /// </summary>
        private static void SetConnectedUniqueIds(IEnumerable<BomElementModel> elementDtos,
            BomElementModel bomElement,
            Element docElement)
        {
            ConnectorSet? connectorSet = null;
            if (docElement is FamilyInstance fi)
            {
                connectorSet = fi.MEPModel?.ConnectorManager?.Connectors;
            }
            else if (docElement is MEPCurve mc)
            {
                connectorSet = mc.ConnectorManager?.Connectors;
            }

            if (connectorSet is not null)
            {
                bomElement.ConnectedUniqueIds = new List<string>();
                AddUniqueIds(elementDtos, bomElement, docElement, connectorSet);
            }
        }

        /// <summary>
        /// Goes through every reference of every connector, ignores references owned by the element
        /// itself, and records the owner's unique id when that owner is among the given models. A
        /// neighbour linked through several connectors is added more than once.
        /// </summary>
        private static void AddUniqueIds(IEnumerable<BomElementModel> elementDtos, BomElementModel elementDto,
            Element docElement, ConnectorSet connectorSet)
        {
            foreach (Connector connector in connectorSet)
            {
                var refCons = connector.AllRefs;
                foreach (Connector cRef in refCons)
                {
                    if (cRef.Owner?.Id != docElement.Id)
                    {
                        var bomElement = elementDtos.FirstOrDefault(dto =>
                            dto.UniqueId.Equals(cRef.Owner.UniqueId));
                        if (bomElement is not null && !string.IsNullOrEmpty(bomElement.UniqueId))
                        {
                            elementDto.ConnectedUniqueIds.Add(bomElement.UniqueId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the run that starts at elementModel. It writes the millimetre total as text to
        /// RFC_Length_Total, the same total in feet to RFC_Length_Total_L, and the run position to
        /// RFC_Pos_Sub of every visited element. For example, lengths of 1000 and 2048 give 3048,
        /// stored as "3048" and as 10 feet. It returns the visited elements so the caller can skip
        /// them.
        /// </summary>
        private static List<BomElementModel> CalculateRFCLengthTotal(Document doc,
            List<BomElementModel> elementModels, BomElementModel elementModel, int position)
        {
            var updatedElements = new List<BomElementModel>();
            var lengthTotal =
                GetRFCLengthTotal(doc, elementModels, updatedElements, elementModel, position);

            if (updatedElements.Count > 0)
            {
                var uniqueIds = updatedElements.Select(x => x.UniqueId).ToList();
                // For example, a total of 609.6 converts to 2 feet.
                var lengthTotalInFeet = UnitUtils.Convert(lengthTotal, UnitTypeId.Millimeters, UnitTypeId.Feet);

                SaveParameter(doc, uniqueIds, Parameters.RFC_Length_Total, lengthTotal.ToString());
                SaveParameter(doc, uniqueIds, Parameters.RFC_Length_Total_L, lengthTotalInFeet);
                SaveParameter(doc, uniqueIds, Parameters.RFC_Pos_Sub, position.ToString());
            }

            return updatedElements;
        }

        /// <summary>
        /// Depth-first sum. Each unvisited element adds its RFC_Length value, is added to
        /// traversedElements, and then recurses into its connected models of the same article
        /// number. The visited check ends the walk on cycles, because connections are recorded from
        /// both sides. A null model adds 0.
        /// </summary>
        private static double GetRFCLengthTotal(Document doc, List<BomElementModel> elementModels,
            List<BomElementModel> traversedElements, BomElementModel elementModel, int position)
        {
            var lengthTotal = 0d;
            if (elementModel is not null && !traversedElements.Exists(e => e.UniqueId.Equals(elementModel.UniqueId)))
            {
                // The position is also kept on the model, in addition to the parameter write done
                // by the caller.
                elementModel.Position = position;
                lengthTotal += GetParameterValue(doc, elementModel.UniqueId, Parameters.RFC_Length);
                traversedElements.Add(elementModel);

                var connectedElementModels = GetConnectedElementModels(elementModel, elementModels);
                foreach (var connectedElementModel in connectedElementModels)
                {
                    lengthTotal += GetRFCLengthTotal(doc, elementModels, traversedElements, connectedElementModel, position);
                }
            }

            return lengthTotal;
        }

        private static double GetParameterValue(Document doc, string elementUniqueId,
            ParameterDefinition parameterDefinition)
        {
            return GetParameterValue(doc.GetElement(elementUniqueId), parameterDefinition);
        }

        /// <summary>
        /// Parses the parameter's display string as a double, so the number is in the document's
        /// display units and not the internal value. A missing parameter or text that does not
        /// parse gives 0.
        /// </summary>
        internal static double GetParameterValue(Element element, ParameterDefinition parameterDefinition)
        {
            var value = 0d;

            var valueParameter = element.get_Parameter(new Guid(parameterDefinition.Guid));
            if (valueParameter is null)
            {
                return value;
            }

            return double.TryParse(valueParameter.AsValueString(), out value) ? value : value;
        }

        internal static string GetParameterValueAsString(Document doc,
            string elementUniqueId, ParameterDefinition parameterDefinition)
        {
            return GetParameterValueAsString(doc.GetElement(elementUniqueId), parameterDefinition);
        }

        /// <summary>
        /// Returns the display text of the parameter with the given GUID, or an empty string when
        /// the element lacks it.
        /// </summary>
        internal static string GetParameterValueAsString(Element element, ParameterDefinition parameterDefinition)
        {
            var valueParameter = element.get_Parameter(new Guid(parameterDefinition.Guid));

            return GetParameterString(valueParameter);
        }

        /// <summary>
        /// Looks the parameter up by name instead of GUID. A missing parameter gives an empty
        /// string.
        /// </summary>
        internal static string GetLookupParameterValueAsString(Element element, string parameterName)
        {
            var valueParameter = element.LookupParameter(parameterName);

            return GetParameterString(valueParameter);
        }

        /// <summary>
        /// Reads the built-in IFC GUID parameter as display text.
        /// </summary>
        internal static string GetIfcGuid(Element element)
        {
            var valueParameter = element.get_Parameter(BuiltInParameter.IFC_GUID);

            return GetParameterString(valueParameter);
        }

        /// <summary>
        /// A null parameter and a null display text both give string.Empty.
        /// </summary>
        private static string GetParameterString(Parameter parameter)
        {
            return parameter?.AsValueString() ?? string.Empty;
        }

        /// <summary>
        /// Neighbours are models whose UniqueId is in the element's ConnectedUniqueIds and whose
        /// non-empty ArticleNumber equals the element's. A null connection list yields no
        /// neighbours.
        /// </summary>
        private static IEnumerable<BomElementModel> GetConnectedElementModels(BomElementModel elementDto,
            List<BomElementModel> elementDtos)
        {
            return elementDto.ConnectedUniqueIds is not null
                ? elementDtos.Where(e => elementDto.ConnectedUniqueIds.Exists(uId => uId.Equals(e.UniqueId)) && !string.IsNullOrEmpty(e.ArticleNumber) && e.ArticleNumber.Equals(elementDto.ArticleNumber))
                : new List<BomElementModel>();
        }

        /// <summary>
        /// Writes the special flag, manufacturer, description and reference number to each
        /// article's elements inside one transaction group. RFC_Special gets "Yes" for special
        /// articles and null otherwise. The null clears the value when the parameter is a
        /// non-editable, hide-when-empty shared parameter. It returns false only when assimilation
        /// does not commit.
        /// </summary>
        internal static bool UpdateParametersForSpecialArticleElements(Document document,
            List<BomArticleDto> bomArticles)
        {
            using (var tg = new TransactionGroup(document))
            {
                var tgStart = tg.Start("Set Special Article Parameters");
                if (tgStart == TransactionStatus.Started)
                {
                    // Ensures only the four parameters written below, not the full set from
                    // CreateParameters.
                    CreateIfNotExist(document, Parameters.RFC_Special, CommonParameterType.Text);
                    CreateIfNotExist(document, Parameters.RFC_Manufacturer, CommonParameterType.Text);
                    CreateIfNotExist(document, Parameters.RFC_Description, CommonParameterType.Text);
                    CreateIfNotExist(document, Parameters.RFC_Reference_Number, CommonParameterType.Text);

                    document.ExecuteWithinTransaction("Set parameter value", () =>
                    {
                        foreach (var bomArticle in bomArticles)
                        {
                            var uids = bomArticle.GetElementUniqueIds().ToList();

                            SaveParameter(document, uids, Parameters.RFC_Special,
                                bomArticle.IsSpecial ? "Yes" : null);
                            SaveParameter(document, uids, Parameters.RFC_Manufacturer, bomArticle.Manufacturer);
                            SaveParameter(document, uids, Parameters.RFC_Description, bomArticle.Description);
                            SaveParameter(document, uids, Parameters.RFC_Reference_Number, bomArticle.ReferenceNumber);
                        }
                    });

                    var tgAssimilate = tg.Assimilate();
                    if (tgAssimilate != TransactionStatus.Committed)
                    {
                        tg.RollBack();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sets the comment on a single element. It returns true only when the group both starts
        /// and assimilates, so a group that does not start gives false.
        /// </summary>
        internal static bool SetRfcCommentsParameter(Document doc, string elementUniqueId, string comment)
        {
            var result = false;

            using (var tg = new TransactionGroup(doc))
            {
                var tgStart = tg.Start("Save RFC Parameter");
                if (tgStart == TransactionStatus.Started)
                {
                    CreateIfNotExist(doc, Parameters.RFC_Comments, CommonParameterType.Text);

                    doc.ExecuteWithinTransaction("Save value", () =>
                    {
                        // The collection expression builds a one-element List<string> for the list
                        // overload.
                        SaveParameter(doc,
                            [elementUniqueId], Parameters.RFC_Comments, comment);
                    });

                    var tgAssimilate = tg.Assimilate();
                    if (tgAssimilate != TransactionStatus.Committed)
                    {
                        tg.RollBack();
                        return result;
                    }

                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same pattern as SetRfcCommentsParameter for two values, with the id stored
        /// as its decimal text.
        /// </summary>
        internal static bool SetBccParameter(Document doc, List<string> elementUniqueIds, int bccId, string bccKey)
        {
            var result = false;

            using (var tg = new TransactionGroup(doc))
            {
                var tgStart = tg.Start("Save RFC Parameter");
                if (tgStart == TransactionStatus.Started)
                {
                    CreateIfNotExist(doc, Parameters.RFC_BccId, CommonParameterType.Text);
                    CreateIfNotExist(doc, Parameters.RFC_BccKey, CommonParameterType.Text);

                    doc.ExecuteWithinTransaction("Save value", () =>
                    {
                        SaveParameter(doc, elementUniqueIds, Parameters.RFC_BccId, bccId.ToString());
                        SaveParameter(doc, elementUniqueIds, Parameters.RFC_BccKey, bccKey);
                    });

                    var tgAssimilate = tg.Assimilate();
                    if (tgAssimilate != TransactionStatus.Committed)
                    {
                        tg.RollBack();
                        return result;
                    }

                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Blanks the stored project GUID in its own transaction, with no group. Afterwards
        /// GetProjectGuidValue returns Guid.Empty and GetProjectGuid prompts again.
        /// </summary>
        internal static void ResetRFCProjectGuid(Document document)
        {
            document.ExecuteWithinTransaction("Reset RFCProjectGuid Parameter", () =>
            {
                document.ProjectInformation
                    .get_Parameter(new Guid(Parameters.RFC_Project_Guid.Guid))
                    .Set(string.Empty);
            });
        }

        /// <summary>
        /// Checks in order. When Unknown equals false the state is "Known". Otherwise a system
        /// family takes precedence over special, and anything else is "Unknown". For example, an
        /// article with Unknown true that is both a system family and special gets "Pipes and
        /// Ducts".
        /// </summary>
        private static string GetArticleState(BomArticleDto bomArticle)
        {
            if (bomArticle.Unknown == false)
            {
                return "Known";
            }

            return bomArticle switch
            {
                { IsSystemFamily: true } => "Pipes and Ducts",
                { IsSpecial: true } => "Special",
                _ => "Unknown"
            };
        }
    }
}
