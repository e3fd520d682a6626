/*
 * Creates, configures and places Revit pipe, flex pipe, duct and flex duct types described by a
 * SystemFamilyTypeDto. A missing type is made by duplicating the first type of the same kind (and,
 * for ducts, the same shape) found in the document. For pipes, the code also builds a default
 * material, pipe schedule types and pipe segments, loads connector families and rewrites the
 * routing preference rules. Each public Create* method runs its steps as small
 * ExecuteWithinTransaction calls inside a TransactionGroup that is assimilated into one undo
 * entry, and it reports outcomes as ResultStatus items instead of throwing. PlaceType posts a
 * placement request and then either adds extra pipe segment sizes or keeps static state for a
 * DocumentChanged handler that resizes newly drawn elements and fittings.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using System.Diagnostics.CodeAnalysis;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Revit.Async;
using Exception = System.Exception;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class SystemFamilyHelper
{
    /// <summary>
    /// Material created on demand and given to every new pipe segment. It is also the description
    /// of every segment rule, and the prefix of the segment name that GetSegment searches for.
    /// </summary>
    private const string DefaultMaterialName = "RFC_Default Material";
    /// <summary>
    /// Pending sizing request shared by SetElementSize and Application_DocumentChanged; a new
    /// request overwrites any earlier one, so only one placement can be sized at a time.
    /// </summary>
    private static SystemFamilyTypeDto? _systemFamilyTypeDto;
    /// <summary>
    /// Set together with _systemFamilyTypeDto and cleared together with it; the handler does
    /// nothing while either one is null.
    /// </summary>
    private static UIApplication? _uIApplication;

    /// <summary>
    /// Ensures the named pipe type exists and that its routing preferences match the DTO. Whether
    /// the existing first elbow rule matches the DTO's elbow connector chooses between
    /// UpdateExistingType and a full reload of all connector families followed by a rule rebuild.
    /// </summary>
    internal static List<ResultStatus> CreatePipeTypes(UIApplication uIApplication, SystemFamilyTypeDto systemFamilyType)
    {
        List<ResultStatus> resultStatuses = new List<ResultStatus>();
        ConnectorDto connectorDto = new ConnectorDto();
        try
        {
            // The active document is used for lookups, duplication and rules; UpdateExistingType
            // instead gets the pipe type's own Document.
            Document document = uIApplication.ActiveUIDocument.Document;
            // The sample is the first PipeType the collector returns. If the document has none, no
            // new type can be duplicated.
            PipeType? samplePipeType = GetSamplePipeType(document);
            // Groups all of the inner transactions so that Assimilate below merges them into a
            // single undo step.
            using (TransactionGroup transGroup = new TransactionGroup(document))
            {
                transGroup.Start("Group transaction");
                // Case-insensitive name lookup with SingleOrDefault, so two matching types throw,
                // and the catch below turns that into an Error status.
                PipeType? systemPipeType = GetPipeType(document, systemFamilyType.FamilyType) as PipeType;
                (bool isUpdate, ConnectorDto bimContentConnector) = CheckExistingElbow(systemPipeType?.RoutingPreferenceManager, systemFamilyType, connectorDto);
                // Duplication happens only when the type is missing; an existing type is reused as
                // it is.
                if (samplePipeType != null && systemPipeType == null)
                {
                    resultStatuses.AddRange(CreateNewType(document, samplePipeType, systemFamilyType));
                }

                // isUpdate can be true only for a type that existed before this call, because a
                // missing type leaves the routing manager null and CheckExistingElbow then returns
                // false.
                if (isUpdate)
                {
                    resultStatuses.AddRange(UpdateExistingType(uIApplication, systemPipeType?.Document, systemFamilyType, systemPipeType?.RoutingPreferenceManager, bimContentConnector));
                }
                else
                {
                    // Looked up again because a type duplicated just above did not exist when
                    // systemPipeType was read.
                    PipeType currentPipeType = GetPipeType(document, systemFamilyType.FamilyType) as PipeType;
                    resultStatuses.AddRange(LoadBimContentsAndAddRules(uIApplication, systemFamilyType, currentPipeType.RoutingPreferenceManager));
                }

                // If the group cannot be committed, it is rolled back, reported as an Error and
                // shown in a message box.
                if (transGroup.Assimilate() != TransactionStatus.Committed)
                {
                    transGroup.RollBack();
                    resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = "Please contact your system administator." });
                    System.Windows.MessageBox.Show("Please contact your system administator.");
                }
                else if (systemPipeType != null && !isUpdate)
                {
                    resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Success, Message = systemFamilyType.FamilyType + " was Updated successfully." });
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception adds one Error status; statuses collected before the failure stay in
            // the list.
            resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = ex.Message });
        }

        return resultStatuses;
    }

    /// <summary>
    /// Compares the description of elbow rule 0 with the name of the DTO's first Elbow connector,
    /// ignoring case. It returns the match flag and a copy of that connector holding only Name and
    /// BimContentIds. With a null manager, it returns false and hands back the connector it was
    /// given unchanged.
    /// </summary>
    private static (bool IsUpdate, ConnectorDto bimContentConnector) CheckExistingElbow(RoutingPreferenceManager? routingPreferenceManager, SystemFamilyTypeDto systemFamilyType, ConnectorDto? bimContentConnector)
    {
        bool returnValue = false;

        if (routingPreferenceManager != null)
        {
            string? ruleDescription = routingPreferenceManager.GetRule(RoutingPreferenceRuleGroupType.Elbows, 0).Description;

            // The copy has no FamilySymbol fields. If the DTO has no Elbow connector,
            // FirstOrDefault gives null.
            bimContentConnector = systemFamilyType.RoutingPreference.Connectors.Where(a => a.ConnectorType == ConnectorType.Elbow).Select(x => new ConnectorDto()
            {
                Name = x.Name,
                BimContentIds = x.BimContentIds
            }).FirstOrDefault();

            // With a null connector the name argument is null, so Equals returns false.
            returnValue = ruleDescription.Equals(bimContentConnector?.Name, StringComparison.InvariantCultureIgnoreCase);
        }

        return (returnValue, bimContentConnector);
    }

    /// <summary>
    /// Duplicates the sample type, then builds material, schedule types and segments. Only the
    /// duplication status is reported; the segment steps add no status.
    /// </summary>
    private static List<ResultStatus> CreateNewType(Document document, ElementType originalElementType, SystemFamilyTypeDto systemFamilyType)
    {
        List<ResultStatus> resultStatuses = new List<ResultStatus>();

        resultStatuses.Add(DuplicateType(document, originalElementType, systemFamilyType));

        CreateSegmentWithSizes(document, systemFamilyType);

        return resultStatuses;
    }

    /// <summary>
    /// The status starts as Success and gets its message only after the lambda has duplicated and
    /// renamed the type.
    /// </summary>
    private static ResultStatus DuplicateType(Document document, ElementType originalElementType, SystemFamilyTypeDto systemFamilyType)
    {
        ResultStatus returnValue = new ResultStatus { Status = ResultStatusFlag.Success };

        document.ExecuteWithinTransaction("Create system family", () =>
        {
            ElementId duplicatedTypeId = originalElementType.Duplicate(systemFamilyType.FamilyType).Id;
            // Assigns the DTO's name to the duplicate again, so the type carries exactly the DTO's
            // name.
            document.GetElement(duplicatedTypeId).Name = systemFamilyType.FamilyType;

            returnValue.Message = systemFamilyType.FamilyType + " was loaded successfully.";
        });

        return returnValue;
    }

    /// <summary>
    /// The order matters: CreatePipeSegmentAndSizes looks up the material and schedule types, so
    /// both must be created first.
    /// </summary>
    private static void CreateSegmentWithSizes(Document document, SystemFamilyTypeDto systemFamilyType)
    {
        CreateMaterial(document);

        CreateScheduleType(document, systemFamilyType);

        CreateSegmentAndSizes(document, systemFamilyType);
    }

    /// <summary>
    /// Creates the default material only if no material with that name (ignoring case) exists, so
    /// repeated calls reuse it.
    /// </summary>
    private static void CreateMaterial(Document document)
    {
        if (!IsMaterialExist(document, DefaultMaterialName))
        {
            document.ExecuteWithinTransaction("Create material", () =>
            {
                Material.Create(document, DefaultMaterialName);
            });
        }
    }

    private static bool IsMaterialExist(Document document, string materialName)
    {
        return GetMaterial(document, materialName) != null;
    }

    private static Material? GetMaterial(Document document, string materialName)
    {
        // SingleOrDefault throws if two materials match the name when case is ignored.
        return new FilteredElementCollector(document).OfClass(typeof(Material)).SingleOrDefault(m => m.Name.Equals(materialName, StringComparison.InvariantCultureIgnoreCase)) as Material;
    }

    private static void CreateScheduleType(Document document, SystemFamilyTypeDto systemFamilyTypeDto)
    {
        // Only the Pipe category gets schedule types; other categories skip this transaction
        // entirely.
        if (systemFamilyTypeDto.FamilyCategory == SystemFamilyType.Pipe)
        {
            document.ExecuteWithinTransaction("Create schedule type", () =>
            {
                // One schedule type is made for each segment entry's Content that does not already
                // exist, all inside a single transaction.
                foreach (string content in systemFamilyTypeDto.RoutingPreference.SegmentAndSizes.Select(x => x.Content))
                {
                    if (!IsPipeScheduleTypeExist(document, content))
                    {
                        PipeScheduleType.Create(document, content);
                    }
                }
            });
        }
    }

    private static bool IsPipeScheduleTypeExist(Document document, string pipeScheduleTypeName)
    {
        return GetPipeScheduleType(document, pipeScheduleTypeName) != null;
    }

    private static PipeScheduleType? GetPipeScheduleType(Document document, string pipeScheduleTypeName)
    {
        // Same case-insensitive SingleOrDefault lookup as GetMaterial, applied to
        // PipeScheduleType.
        return new FilteredElementCollector(document).OfClass(typeof(PipeScheduleType)).SingleOrDefault(e => e.Name.Equals(pipeScheduleTypeName, StringComparison.InvariantCultureIgnoreCase)) as PipeScheduleType;
    }

    private static void CreateSegmentAndSizes(Document document, SystemFamilyTypeDto systemFamilyTypeDto)
    {
        // The material is read before the transaction. A null result is passed on as a null id at
        // PipeSegment.Create.
        Material? material = GetMaterial(document, DefaultMaterialName);

        document.ExecuteWithinTransaction("Create segment and sizes", () =>
        {
            foreach (SegmentAndSizeDto segmentAndSize in systemFamilyTypeDto.RoutingPreference.SegmentAndSizes)
            {
                // Only Pipe creates segments; the flex pipe, duct and flex duct cases do nothing
                // here.
                switch (systemFamilyTypeDto.FamilyCategory)
                {
                    case SystemFamilyType.Pipe:
                        CreatePipeSegmentAndSizes(document, material, segmentAndSize);
                        break;
                    case SystemFamilyType.FlexPipe:
                        break;
                    case SystemFamilyType.Duct:
                        break;
                    case SystemFamilyType.FlexDuct:
                        break;
                }
            }
        });
    }

    private static void CreatePipeSegmentAndSizes(Document document, Material material, SegmentAndSizeDto segmentAndSize)
    {
        // The schedule type named by Content was created by CreateScheduleType earlier in the same
        // CreateNewType call.
        PipeScheduleType? pipeScheduleType = GetPipeScheduleType(document, segmentAndSize.Content);

        // Creates one size whose nominal, inner and outer diameters all equal Size in millimetres
        // converted to feet. For example, "50" becomes about 0.164 ft. Size must parse as a number
        // in the current culture, or double.Parse throws.
        List<MEPSize> sizes = new List<MEPSize>
        {
            new MEPSize(MillimetersToFeet(double.Parse(segmentAndSize.Size)), MillimetersToFeet(double.Parse(segmentAndSize.Size)), MillimetersToFeet(double.Parse(segmentAndSize.Size)), true, true)
        };

        PipeSegment.Create(document, material?.Id, pipeScheduleType?.Id, sizes);
    }

    /// <summary>
    /// For each DTO connector, compares its first BIM content id with that of the existing elbow
    /// connector. The first Elbow connector compares equal to its own copy and always gets the
    /// warning. Every connector that differs reloads its families, then clears and rebuilds the
    /// rules for all connectors, so the rebuild runs once per differing connector.
    /// </summary>
    private static List<ResultStatus> UpdateExistingType(UIApplication uIApplication, Document? document, SystemFamilyTypeDto systemFamilyType, RoutingPreferenceManager? routingPreferenceManager, ConnectorDto? bimContentConnector)
    {
        List<ResultStatus> resultStatuses = new List<ResultStatus>();

        foreach (ConnectorDto connector in systemFamilyType.RoutingPreference.Connectors)
        {
            // Index 0 requires each connector, and the elbow connector copy, to have at least one
            // BIM content id.
            if (connector.BimContentIds[0] != bimContentConnector.BimContentIds[0])
            {
                LoadBimContents(uIApplication, connector, resultStatuses);

                ClearRule(document, systemFamilyType, routingPreferenceManager);

                AddRule(document, systemFamilyType, routingPreferenceManager);
            }
            else
            {
                resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Warning, WarningMessage = "This system family previously existed." });
            }
        }

        return resultStatuses;
    }

    /// <summary>
    /// Loads each BIM content of the connector. Each successful load writes the loaded symbol's
    /// UniqueId and Name onto the connector, so when several ids load, the last successful one
    /// wins. Failures are appended to the list passed in, which is also returned.
    /// </summary>
    private static List<ResultStatus> LoadBimContents(UIApplication uIApplication, ConnectorDto connector, List<ResultStatus> resultStatuses)
    {
        foreach (int bimContentId in connector.BimContentIds)
        {
            BimContentDto bimContent = LoadFamilyHelper.GetBimContent(bimContentId);

            ResultStatus resultStatus = LoadFamilyHelper.LoadModel(uIApplication, bimContent, false, out FamilySymbol loadedFamilySymbol);

            if (resultStatus.Status == ResultStatusFlag.Success)
            {
                // ClearRule and AddRule only act on connectors whose FamilySymbolUniqueId is set,
                // so this assignment is what makes a connector take part in the rules.
                connector.FamilySymbolUniqueId = loadedFamilySymbol.UniqueId;
                connector.FamilySymbolName = loadedFamilySymbol.Name;
            }
            else
            {
                resultStatuses.Add(resultStatus);
            }
        }

        return resultStatuses;
    }

    /// <summary>
    /// All connectors are loaded before ClearRule and AddRule run, because both filter on the
    /// FamilySymbolUniqueId values written during loading.
    /// </summary>
    private static List<ResultStatus> LoadBimContentsAndAddRules(UIApplication uIApplication, SystemFamilyTypeDto systemFamilyType, RoutingPreferenceManager? routingPreferenceManager)
    {
        List<ResultStatus> resultStatuses = new List<ResultStatus>();

        foreach (ConnectorDto connector in systemFamilyType.RoutingPreference.Connectors)
        {
            LoadBimContents(uIApplication, connector, resultStatuses);
        }

        ClearRule(uIApplication.ActiveUIDocument.Document, systemFamilyType, routingPreferenceManager);

        AddRule(uIApplication.ActiveUIDocument.Document, systemFamilyType, routingPreferenceManager);

        return resultStatuses;
    }

    /// <summary>
    /// Removes every rule in the groups of connectors that have a loaded symbol, plus all segment
    /// rules, in one transaction. It then trims segment sizes in separate transactions. A null
    /// manager returns before any change is made.
    /// </summary>
    private static void ClearRule(Document document, SystemFamilyTypeDto systemFamilyTypeDto, RoutingPreferenceManager? routingPreferenceManager)
    {
        if (routingPreferenceManager == null)
        {
            return;
        }

        // Several connectors of the same type yield the same group more than once; the second
        // removal finds no rules left.
        List<RoutingPreferenceRuleGroupType> routingPreferenceRuleGroupTypes = systemFamilyTypeDto.RoutingPreference.Connectors
            .Where(x => !string.IsNullOrWhiteSpace(x.FamilySymbolUniqueId))
            .Select(x => GetRoutingPreferenceRuleGroupType(x.ConnectorType))
            .ToList();

        document.ExecuteWithinTransaction("Remove Rule", () =>
        {
            if (routingPreferenceRuleGroupTypes.Count != 0)
            {
                foreach (RoutingPreferenceRuleGroupType rpRuleGroupType in routingPreferenceRuleGroupTypes)
                {
                    RemoveRules(routingPreferenceManager, rpRuleGroupType);
                }
            }

            // Segment rules are always cleared, even when no connector has a loaded symbol.
            RemoveRules(routingPreferenceManager, RoutingPreferenceRuleGroupType.Segments);
        });

        RemoveSizes(document, systemFamilyTypeDto);
    }

    /// <summary>
    /// For each segment found, removes every size whose nominal diameter differs from the entry's
    /// Size. For example, a segment holding 15, 20 and 50 mm with Size "50" keeps only 50 mm.
    /// Entries whose segment is not found are skipped.
    /// </summary>
    private static void RemoveSizes(Document document, SystemFamilyTypeDto systemFamilyTypeDto)
    {
        foreach (SegmentAndSizeDto segmentAndSize in systemFamilyTypeDto.RoutingPreference.SegmentAndSizes)
        {
            PipeSegment pipeSegment = GetSegment(document, segmentAndSize);

            if (pipeSegment == null)
            {
                continue;
            }

            // The sizes are read before the transaction, and ToList below snapshots the filtered
            // sizes before any of them are removed.
            ICollection<MEPSize> sizesToRemove = pipeSegment.GetSizes();

            double selectedSize = MillimetersToFeet(double.Parse(segmentAndSize.Size));

            document.ExecuteWithinTransaction("Remove PipeSegment Sizes", () =>
            {
                // Uses exact double comparison against the converted Size, so only a size built
                // from the same millimetre value survives.
                foreach (MEPSize size in sizesToRemove.Where(x => x.NominalDiameter != selectedSize).ToList())
                {
                    pipeSegment.RemoveSize(size.NominalDiameter);
                }
            });
        }
    }

    private static void RemoveRules(RoutingPreferenceManager routingPreferenceManager, RoutingPreferenceRuleGroupType rpRuleGroupType)
    {
        // Removes from the last index down, so removing rule i does not shift the indexes of rules
        // still to be removed.
        for (int i = routingPreferenceManager.GetNumberOfRules(rpRuleGroupType) - 1; i >= 0; i--)
        {
            routingPreferenceManager.RemoveRule(rpRuleGroupType, i);
        }
    }

    /// <summary>
    /// Appends one segment rule per segment found and sets the junction preference to tees. It then
    /// adds one fitting rule per loaded connector, in its mapped group and described by the symbol
    /// name. Rules are appended after ClearRule, so within each group they follow the DTO order.
    /// </summary>
    private static void AddRule(Document document, SystemFamilyTypeDto systemFamilyTypeDto, RoutingPreferenceManager? routingPreferenceManager)
    {
        if (routingPreferenceManager == null)
        {
            return;
        }

        document.ExecuteWithinTransaction("Add Rule", () =>
        {
            foreach (SegmentAndSizeDto segmentAndSize in systemFamilyTypeDto.RoutingPreference.SegmentAndSizes)
            {
                Element? element = GetSegment(document, segmentAndSize);

                if (element != null)
                {
                    // Segment rules use the default material name as their description.
                    RoutingPreferenceRule rule = new RoutingPreferenceRule(element.Id, DefaultMaterialName);
                    routingPreferenceManager.AddRule(RoutingPreferenceRuleGroupType.Segments, rule);
                }
            }

            routingPreferenceManager.PreferredJunctionType = PreferredJunctionType.Tee;

            foreach (ConnectorDto connector in systemFamilyTypeDto.RoutingPreference.Connectors.Where(x => !string.IsNullOrWhiteSpace(x.FamilySymbolUniqueId)))
            {
                // The UniqueId stored by LoadBimContents resolves the loaded FamilySymbol in this
                // document.
                RoutingPreferenceRule rule = new RoutingPreferenceRule(document.GetElement(connector.FamilySymbolUniqueId).Id, connector.FamilySymbolName);
                routingPreferenceManager.AddRule(GetRoutingPreferenceRuleGroupType(connector.ConnectorType), rule);
            }
        });
    }

    /// <summary>
    /// Finds a segment named "&lt;DefaultMaterialName&gt; - &lt;Content&gt;", ignoring case. For
    /// example, Content "Standard" looks for "RFC_Default Material - Standard". More than one match
    /// throws.
    /// </summary>
    private static PipeSegment? GetSegment(Document document, SegmentAndSizeDto segmentAndSize)
    {
        return new FilteredElementCollector(document).OfClass(typeof(PipeSegment)).Cast<PipeSegment>().SingleOrDefault(e => e.Name.Equals(DefaultMaterialName + " - " + segmentAndSize.Content, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Maps the DTO connector kind to its routing rule group; a Tee goes to Junctions, and any
    /// unlisted kind gives Undefined.
    /// </summary>
    private static RoutingPreferenceRuleGroupType GetRoutingPreferenceRuleGroupType(ConnectorType connectorType)
    {
        switch (connectorType)
        {
            case ConnectorType.Elbow:
                return RoutingPreferenceRuleGroupType.Elbows;
            case ConnectorType.Tee:
                return RoutingPreferenceRuleGroupType.Junctions;
            case ConnectorType.Cap:
                return RoutingPreferenceRuleGroupType.Caps;
            case ConnectorType.Cross:
                return RoutingPreferenceRuleGroupType.Crosses;
            case ConnectorType.Transition:
                return RoutingPreferenceRuleGroupType.Transitions;
            case ConnectorType.Union:
                return RoutingPreferenceRuleGroupType.Unions;
            default:
                return RoutingPreferenceRuleGroupType.Undefined;
        }
    }

    private static double MillimetersToFeet(double millimeter)
    {
        // Revit stores lengths in feet; 1 ft is 304.8 mm, so 100 mm converts to about 0.328 ft.
        return UnitUtils.Convert(millimeter, UnitTypeId.Millimeters, UnitTypeId.Feet);
    }

    /// <summary>
    /// Flex pipe version of CreatePipeTypes, without routing preferences. It duplicates the first
    /// FlexPipeType when the named type is missing. In CreateNewType, schedule types and segments
    /// are built only for the Pipe category, though the default material is still created.
    /// </summary>
    internal static List<ResultStatus> CreateFlexPipeTypes(UIApplication uIApplication, SystemFamilyTypeDto systemFamilyType)
    {
        List<ResultStatus> resultStatuses = new List<ResultStatus>();

        try
        {
            Document document = uIApplication.ActiveUIDocument.Document;

            FlexPipeType? sampleFlexPipeType = GetSampleFlexPipeType(document);

            using (TransactionGroup transGroup = new TransactionGroup(document))
            {
                transGroup.Start("Group transaction");

                FlexPipeType? systemFlexPipeType = GetFlexPipeType(document, systemFamilyType.FamilyType) as FlexPipeType;

                if (sampleFlexPipeType != null && systemFlexPipeType == null)
                {
                    resultStatuses.AddRange(CreateNewType(document, sampleFlexPipeType, systemFamilyType));
                }

                if (transGroup.Assimilate() != TransactionStatus.Committed)
                {
                    transGroup.RollBack();
                    resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = "Please contact your system administator." });
                    System.Windows.MessageBox.Show("Please contact your system administator.");
                }
                else if (systemFlexPipeType != null)
                {
                    resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Success, Message = systemFamilyType.FamilyType + " was inserted successfully." });
                }
            }
        }
        catch (Exception ex)
        {
            resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = ex.Message });
        }

        return resultStatuses;
    }

    /// <summary>
    /// Creates one duct type per shape implied by the sizes, all with the same name and told apart
    /// by Shape. Each shape has its own group and try block, so a failure for one shape does not
    /// stop the others.
    /// </summary>
    internal static List<ResultStatus> CreateDuctTypes(UIApplication uIApplication, SystemFamilyTypeDto systemFamilyType)
    {
        List<ResultStatus> resultStatuses = new List<ResultStatus>();

        foreach (ConnectorProfileType shape in GetShapes(systemFamilyType))
        {
            Document document = uIApplication.ActiveUIDocument.Document;

            // An existing type of this name and shape counts as Success, not as a warning.
            if (GetDuctType(document, systemFamilyType.FamilyType, shape) != null)
            {
                resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Success, Message = systemFamilyType.FamilyType + " already exists." });
            }
            else
            {
                // Each shape needs its own sample, because the duplicate inherits the sample's
                // shape.
                DuctType? sampleDuctType = GetSampleDuctType(document, shape);

                if (sampleDuctType == null)
                {
                    resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, Message = "No sample duct type found." });
                }
                else
                {
                    try
                    {
                        using (TransactionGroup transGroup = new TransactionGroup(document))
                        {
                            transGroup.Start("Group transaction");

                            resultStatuses.AddRange(CreateNewType(document, sampleDuctType, systemFamilyType));

                            if (transGroup.Assimilate() != TransactionStatus.Committed)
                            {
                                transGroup.RollBack();
                                resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = "Please contact your system administator." });
                                System.Windows.MessageBox.Show("Please contact your system administator.");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = ex.Message });
                    }
                }
            }
        }

        return resultStatuses;
    }

    /// <summary>
    /// Any size containing '/' adds Oval, any containing a lowercase 'x' adds Rectangular, and any
    /// with neither adds Round. For example, ["100", "200x100", "300/150"] gives all three. A size
    /// holding both marks counts for Oval and Rectangular, and no sizes gives an empty set.
    /// </summary>
    private static HashSet<ConnectorProfileType> GetShapes(SystemFamilyTypeDto systemFamilyType)
    {
        HashSet<ConnectorProfileType> returnValue = new HashSet<ConnectorProfileType>();

        List<string> sizes = systemFamilyType.RoutingPreference.SegmentAndSizes.SelectMany(x => x.Sizes).ToList();

        if (sizes.Exists(x => x.Contains('/')))
        {
            returnValue.Add(ConnectorProfileType.Oval);
        }

        if (sizes.Exists(x => x.Contains('x')))
        {
            returnValue.Add(ConnectorProfileType.Rectangular);
        }

        if (sizes.Exists(x => !x.Contains('/') && !x.Contains('x')))
        {
            returnValue.Add(ConnectorProfileType.Round);
        }

        return returnValue;
    }

    /// <summary>
    /// Shape of one size; '/' is checked before 'x', so "400x200" is Rectangular and "300/150" is
    /// Oval.
    /// </summary>
    private static ConnectorProfileType GetSelectedShape(string size)
    {
        if (size.Contains('/'))
        {
            return ConnectorProfileType.Oval;
        }

        if (size.Contains('x'))
        {
            return ConnectorProfileType.Rectangular;
        }

        return ConnectorProfileType.Round;
    }

    /// <summary>
    /// Flex duct counterpart of CreateDuctTypes: one type per implied shape, each with its own
    /// group and its own error handling.
    /// </summary>
    internal static List<ResultStatus> CreateFlexDuctTypes(UIApplication uIApplication, SystemFamilyTypeDto systemFamilyType)
    {
        List<ResultStatus> resultStatuses = new List<ResultStatus>();

        foreach (ConnectorProfileType shape in GetShapes(systemFamilyType))
        {
            Document document = uIApplication.ActiveUIDocument.Document;

            if (GetFlexDuctType(document, systemFamilyType.FamilyType, shape) != null)
            {
                resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Success, Message = systemFamilyType.FamilyType + " already exists." });
            }
            else
            {
                FlexDuctType? sampleFlexDuctType = GetSampleFlexDuctType(document, shape);

                if (sampleFlexDuctType == null)
                {
                    resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, Message = "No sample duct type found." });
                }
                else
                {
                    try
                    {
                        using (TransactionGroup transGroup = new TransactionGroup(document))
                        {
                            transGroup.Start("Group transaction");

                            resultStatuses.AddRange(CreateNewType(document, sampleFlexDuctType, systemFamilyType));

                            if (transGroup.Assimilate() != TransactionStatus.Committed)
                            {
                                transGroup.RollBack();
                                resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = "Please contact your system administator." });
                                System.Windows.MessageBox.Show("Please contact your system administator.");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        resultStatuses.Add(new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = ex.Message });
                    }
                }
            }
        }

        return resultStatuses;
    }

    /// <summary>
    /// Starts interactive placement of the named type, sized by the first entry's Size. Pipes then
    /// get their extra segment sizes through RevitTask. Other kinds register the DocumentChanged
    /// handler, which sizes elements after the user draws them. Any exception, including an empty
    /// segment list at First, is shown and tracked.
    /// </summary>
    internal static async Task PlaceType(UIApplication uIApplication, SystemFamilyTypeDto systemFamilyType)
    {
        try
        {
            string size = systemFamilyType.RoutingPreference.SegmentAndSizes.Select(x => x.Size).First();

            ElementType? elementType = null;

            switch (systemFamilyType.FamilyCategory)
            {
                case SystemFamilyType.Pipe:
                    elementType = GetPipeType(uIApplication.ActiveUIDocument.Document, systemFamilyType.FamilyType) as PipeType;
                    break;
                case SystemFamilyType.FlexPipe:
                    elementType = GetFlexPipeType(uIApplication.ActiveUIDocument.Document, systemFamilyType.FamilyType) as FlexPipeType;
                    break;
                case SystemFamilyType.Duct:
                    // Duct lookups need the shape, which is taken from the first Size.
                    elementType = GetDuctType(uIApplication.ActiveUIDocument.Document, systemFamilyType.FamilyType, GetSelectedShape(size));
                    break;
                case SystemFamilyType.FlexDuct:
                    elementType = GetFlexDuctType(uIApplication.ActiveUIDocument.Document, systemFamilyType.FamilyType, GetSelectedShape(size));
                    break;
            }

            if (elementType != null)
            {
                // The placement request is posted and runs after this method returns, so the
                // follow-up work below has to be prepared in advance.
                uIApplication.ActiveUIDocument.PostRequestForElementTypePlacement(elementType);

                if (systemFamilyType.FamilyCategory == SystemFamilyType.Pipe)
                {
                    // RevitTask runs AddSegmentSizes in a valid Revit API context, outside the
                    // current call.
                    await RevitTask.RunAsync(app => AddSegmentSizes(app.ActiveUIDocument.Document, systemFamilyType));
                }
                else
                {
                    SetElementSize(uIApplication, systemFamilyType);
                }
            }
        }
        catch (Exception ex)
        {
            System.Windows.MessageBox.Show("Please contact your system administator.", ex.Message);
            TelemetryHandler.TelemetryClient.TrackException(ex);
        }
    }

    /// <summary>
    /// Adds the extra sizes from every entry's Sizes list to the segment of the first entry only.
    /// The new sizes are added in one transaction, and the method returns without opening it when
    /// the segment is missing or nothing new is found.
    /// </summary>
    internal static void AddSegmentSizes(Document document, SystemFamilyTypeDto systemFamilyType)
    {
        List<SegmentAndSizeDto>? segmentAndSizes = systemFamilyType.RoutingPreference?.SegmentAndSizes;

        PipeSegment? pipeSegment = GetSegment(document, segmentAndSizes?[0]);

        if (pipeSegment == null)
        {
            return;
        }

        List<MEPSize> sizesToAdd = [];
        CollectSizesToAdd(segmentAndSizes, pipeSegment, sizesToAdd);

        if (sizesToAdd.Count == 0)
        {
            return;
        }

        document.ExecuteWithinTransaction("Add PipeSegment Sizes", () =>
        {
            foreach (MEPSize mepSize in sizesToAdd)
            {
                pipeSegment.AddSize(mepSize);
            }
        });
    }

    /// <summary>
    /// Collects sizes that differ by text from the entry's own Size, parse as numbers and are not
    /// already on the segment. For example, Size "50" with Sizes ["50", "80", "200x100"] yields
    /// only 80 mm, because "200x100" fails TryParse.
    /// </summary>
    private static void CollectSizesToAdd(List<SegmentAndSizeDto> segmentAndSizes, PipeSegment pipeSegment, List<MEPSize> sizesToAdd)
    {
        foreach (SegmentAndSizeDto segmentAndSize in segmentAndSizes)
        {
            foreach (string? size in segmentAndSize.Sizes)
            {
                ICollection<MEPSize> existingSizes = pipeSegment.GetSizes();

                if (!string.Equals(size, segmentAndSize.Size, StringComparison.InvariantCultureIgnoreCase) && double.TryParse(size, out double sizeDouble))
                {
                    double sizeInFeet = MillimetersToFeet(sizeDouble);
                    MEPSize sizeToAdd = new MEPSize(sizeInFeet, sizeInFeet, sizeInFeet, true, true);

                    if (!IsSizeExist(existingSizes, sizeToAdd))
                    {
                        sizesToAdd.Add(sizeToAdd);
                    }
                }
            }
        }
    }

    private static bool IsSizeExist(ICollection<MEPSize> existingSizes, MEPSize mepSize)
    {
        // A size counts as existing only when the nominal, inner and outer diameters are all
        // exactly equal.
        return existingSizes.Any(existing => existing.NominalDiameter == mepSize.NominalDiameter && existing.InnerDiameter == mepSize.InnerDiameter && existing.OuterDiameter == mepSize.OuterDiameter);
    }

    /// <summary>
    /// The pipe and flex pipe lookups use SingleOrDefault, so duplicate names throw.
    /// </summary>
    private static Element? GetPipeType(Document doc, string pipeTypeName)
    {
        return new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeCurves).OfClass(typeof(PipeType)).SingleOrDefault(e => e.Name.Equals(pipeTypeName, StringComparison.InvariantCultureIgnoreCase));
    }

    private static Element GetFlexPipeType(Document document, string familyType)
    {
        return new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_FlexPipeCurves).OfClass(typeof(FlexPipeType)).SingleOrDefault(e => e.Name.Equals(familyType, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Name-only overload: FirstOrDefault returns a type of any shape, which is enough for an
    /// existence check.
    /// </summary>
    private static Element? GetDuctType(Document doc, string ductTypeName)
    {
        return new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctCurves).OfClass(typeof(DuctType)).FirstOrDefault(e => e.Name.Equals(ductTypeName, StringComparison.InvariantCultureIgnoreCase));
    }

    private static DuctType? GetDuctType(Document doc, string ductTypeName, ConnectorProfileType shape)
    {
        // Shape-specific overload used when creating and placing; name and shape must both match.
        return new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctCurves).OfClass(typeof(DuctType)).Cast<DuctType>().SingleOrDefault(e => e.Shape == shape && e.Name.Equals(ductTypeName, StringComparison.InvariantCultureIgnoreCase));
    }

    private static Element? GetFlexDuctType(Document doc, string flexDuctTypeName)
    {
        return new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_FlexDuctCurves).OfClass(typeof(FlexDuctType)).FirstOrDefault(e => e.Name.Equals(flexDuctTypeName, StringComparison.InvariantCultureIgnoreCase));
    }

    private static FlexDuctType? GetFlexDuctType(Document doc, string flexDuctTypeName, ConnectorProfileType shape)
    {
        return new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_FlexDuctCurves).OfClass(typeof(FlexDuctType)).Cast<FlexDuctType>().SingleOrDefault(e => e.Shape == shape && e.Name.Equals(flexDuctTypeName, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// The sample lookups take the first matching type in collector order; the duct versions also
    /// require the given shape.
    /// </summary>
    private static PipeType? GetSamplePipeType(Document document)
    {
        return new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_PipeCurves).OfClass(typeof(PipeType)).FirstOrDefault() as PipeType;
    }

    private static FlexPipeType? GetSampleFlexPipeType(Document document)
    {
        return new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_FlexPipeCurves).OfClass(typeof(FlexPipeType)).FirstOrDefault() as FlexPipeType;
    }

    private static DuctType? GetSampleDuctType(Document document, ConnectorProfileType shape)
    {
        return new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_DuctCurves).OfClass(typeof(DuctType)).Cast<DuctType>().FirstOrDefault(x => x.Shape == shape);
    }

    private static FlexDuctType? GetSampleFlexDuctType(Document document, ConnectorProfileType shape)
    {
        return new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_FlexDuctCurves).OfClass(typeof(FlexDuctType)).Cast<FlexDuctType>().FirstOrDefault(x => x.Shape == shape);
    }

    /// <summary>
    /// Saves the request in static fields for Application_DocumentChanged. Unsubscribing before
    /// subscribing keeps the handler registered at most once.
    /// </summary>
    private static void SetElementSize(UIApplication uIApplication, SystemFamilyTypeDto systemFamilyType)
    {
        _systemFamilyTypeDto = systemFamilyType;
        _uIApplication = uIApplication;
        _uIApplication.Application.DocumentChanged -= Application_DocumentChanged;
        _uIApplication.Application.DocumentChanged += Application_DocumentChanged;
    }

    /// <summary>
    /// Application OnDocumentChanged event, get the elementId and set size
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">DocumentChangedEventArgs</param>
    private static void Application_DocumentChanged(object sender, DocumentChangedEventArgs e)
    {
        // Without a pending request there is nothing to size.
        if (_systemFamilyTypeDto == null || _uIApplication == null)
        {
            return;
        }

        ICollection<ElementId> newIds = e.GetAddedElementIds();

        // Changes that add nothing leave the subscription in place, waiting for the placement.
        if (newIds.Count == 0)
        {
            return;
        }

        Document document = e.GetDocument();

        // The subscription survives only while changes keep adding an element named like the type.
        // The first change that adds elements but none with that name ends the sizing session
        // below.
        bool isToResetDocumentChangedBack = true;

        foreach (ElementId id in newIds)
        {
            Element? element = document.GetElement(id);

            if (element != null)
            {
                if (element.Name.Equals(_systemFamilyTypeDto.FamilyType, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The document cannot be changed inside DocumentChanged, so SetSize does its
                    // work through RevitTask.
                    SetSize(_systemFamilyTypeDto, element.Id);
                    isToResetDocumentChangedBack = false;
                }
            }

            // Every added mechanical fitting is resized, whatever its name, while the session is
            // active.
            if (IsPipeFitting(document, id))
            {
                Element fitting = document.GetElement(id);

                if (fitting != null)
                {
                    ResizeFitting(fitting, _systemFamilyTypeDto);
                }
            }
        }

        // Clearing the fields and unsubscribing ends the session.
        if (isToResetDocumentChangedBack)
        {
            _uIApplication.Application.DocumentChanged -= Application_DocumentChanged;
            _uIApplication = null;
            _systemFamilyTypeDto = null;
        }
    }

    /// <summary>
    /// True only for a family instance whose MEP model is a MechanicalFitting; null input, a
    /// missing element or a non-MEP instance gives false.
    /// </summary>
    private static bool IsPipeFitting(Document doc, ElementId elementId)
    {
        if (doc == null || elementId == null)
        {
            return false;
        }

        Element element = doc.GetElement(elementId);

        if (element == null)
        {
            return false;
        }

        FamilyInstance? familyInstance = element as FamilyInstance;

        if (familyInstance == null || familyInstance.MEPModel == null)
        {
            return false;
        }

        return familyInstance.MEPModel is Autodesk.Revit.DB.Mechanical.MechanicalFitting;
    }

    /// <summary>
    /// Sets a fitting's size from the first entry's Size, run later through RevitTask. It finds the
    /// family parameter tied to the pipe diameter on the fitting's first connector and sets half of
    /// the converted value on it. For example, "100" converts to about 0.328 ft, and 0.164 ft is
    /// set.
    /// </summary>
    private static async Task ResizeFitting(Element fitting, SystemFamilyTypeDto systemFamilyType)
    {
        await RevitTask.RunAsync(app =>
        {
            string size = systemFamilyType.RoutingPreference.SegmentAndSizes.Select(x => x.Size).First();

            Document document = app.ActiveUIDocument.Document;

            double diameter = MillimetersToFeet(double.Parse(size));

            double newRadius = diameter / 2;

            FamilyInstance? fittingFamilyInstance = fitting as FamilyInstance;

            if (fittingFamilyInstance == null || fittingFamilyInstance.MEPModel == null)
            {
                return;
            }

            ElementId associateParameterId = fittingFamilyInstance.MEPModel.ConnectorManager.Connectors.Cast<Connector>().First<Connector>().GetMEPConnectorInfo().GetAssociateFamilyParameterId(new ElementId(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM));

            ParameterElement? parameterElement = (ParameterElement)document.GetElement(associateParameterId);

            // A fitting with no family parameter linked to the diameter is left unchanged.
            if (parameterElement == null)
            {
                return;
            }

            Parameter fittingParameter = fitting.get_Parameter(parameterElement!.GetDefinition());

            document.ExecuteWithinTransaction("Set size", () =>
            {
                fittingParameter.Set(newRadius);
            });
        });
    }

    #region Setting pipe size

    /// <summary>
    /// Sizes an element placed through PlaceType from the first Size. Pipes are not handled here,
    /// because PlaceType sizes them through their segment instead.
    /// </summary>
    private static async Task SetSize(SystemFamilyTypeDto systemFamilyType, ElementId elementId)
    {
        var size = systemFamilyType.RoutingPreference.SegmentAndSizes.Select(x => x.Size).First();

        switch (systemFamilyType.FamilyCategory)
        {
            case SystemFamilyType.FlexPipe:
                await SetFlexPipeSize(elementId, size);
                break;
            case SystemFamilyType.Duct or SystemFamilyType.FlexDuct:
                await SetDuctOrFlexDuctSize(elementId, size);
                break;
        }
    }

    private static async Task SetFlexPipeSize(ElementId elementId, string size)
    {
        await RevitTask.RunAsync(app =>
        {
            Document document = app.ActiveUIDocument.Document;

            Element element = document.GetElement(elementId);

            // The diameter is converted outside the transaction, so a parse failure happens before
            // any transaction starts.
            double diameter = MillimetersToFeet(double.Parse(size));

            document.ExecuteWithinTransaction("Set size", () =>
            {
                element.get_Parameter(BuiltInParameter.FLEX_PIPE_DIAM_PARAM).Set(diameter);
            });
        });
    }

    /// <summary>
    /// Round sizes set the curve diameter; rectangular and oval sizes set width and height.
    /// </summary>
    private static async Task SetDuctOrFlexDuctSize(ElementId elementId, string size)
    {
        await RevitTask.RunAsync(app =>
        {
            Document document = app.ActiveUIDocument.Document;

            Element element = document.GetElement(elementId);

            ConnectorProfileType shape = GetSelectedShape(size);

            switch (shape)
            {
                case ConnectorProfileType.Round:
                    {
                        double diameter = MillimetersToFeet(double.Parse(size));

                        document.ExecuteWithinTransaction("Set size", () =>
                        {
                            element.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).Set(diameter);
                        });
                    }
                    break;
                case ConnectorProfileType.Rectangular or ConnectorProfileType.Oval:
                    {
                        // Splits at the first 'x' or '/' into at most two parts. For example,
                        // "400x200" gives a width of 400 mm (about 1.312 ft) and a height of 200
                        // mm (about 0.656 ft).
                        string[] sizes = size.Split(['x', '/'], 2);

                        double width = MillimetersToFeet(double.Parse(sizes[0]));
                        double height = MillimetersToFeet(double.Parse(sizes[1]));

                        document.ExecuteWithinTransaction("Set size", () =>
                        {
                            element.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).Set(width);
                            element.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).Set(height);
                        });
                    }
                    break;
            }
        });
    }

    #endregion

    /// <summary>
    /// Checks by name only; for ducts and flex ducts a type of any shape counts. Unknown categories
    /// return false.
    /// </summary>
    internal static bool IsFamilyTypeExist(Document document, string familyTypeName, SystemFamilyType systemFamilyType)
    {
        switch (systemFamilyType)
        {
            case SystemFamilyType.Pipe:
                return GetPipeType(document, familyTypeName) != null;
            case SystemFamilyType.FlexPipe:
                return GetFlexPipeType(document, familyTypeName) != null;
            case SystemFamilyType.Duct:
                return GetDuctType(document, familyTypeName) != null;
            case SystemFamilyType.FlexDuct:
                return GetFlexDuctType(document, familyTypeName) != null;
        }

        return false;
    }
}
