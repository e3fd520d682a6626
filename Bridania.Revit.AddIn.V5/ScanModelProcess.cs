/*
 * Compares the elements of a Revit model with the previous scan stored on the server and uploads
 * only the differences. Execute runs the steps in a fixed order. First it loads lookup tables,
 * which are cached in static fields across runs, and the previous element set keyed by UniqueId.
 * Then it walks the element queue, sorting elements into new and changed, and posts batches from
 * background tasks. After that come optional server-side resolve calls, an assembly-type diff and
 * the clearing of shared App flags. Once the try block is entered, the performance log is uploaded
 * even on failure.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Bridania.Revit.Utility;
using Bridania.Revit.Utility.Services;

namespace Bridania.Revit.AddIn.V5;

[ExcludeFromCodeCoverage]
public sealed class ScanModelProcess : BaseLongRunningProcess
{
    private readonly Document _document;
    private readonly List<Element> _elements;
    private readonly Guid _projectGuid;
    private readonly bool _forceNestedCalculation;
    private readonly bool _skipResolve;
    /// <summary>
    /// Keyed by UniqueId and filled by GetElementsFromPreviousScan. It must be loaded before
    /// ScanElements, because both GetDeletedElementUniqueIds and VisitElement read it.
    /// </summary>
    private Dictionary<string, ElementDto> existingElements;
    private Dictionary<string, AssemblyTypeDto> existingAssemblyTypes;
    /// <summary>
    /// Work queue copied from _elements. VisitFamily removes nested subcomponents from it, so each
    /// one is visited under its parent rather than on its own.
    /// </summary>
    private List<Element> _elementsToProcess;
    /// <summary>
    /// Map lowercased parameter names to a rank, where a higher rank wins. These are static, so
    /// they are shared by all instances and loaded once while gtinIdentifiers is non-empty.
    /// </summary>
    private static Dictionary<string, int> gtinIdentifiers;
    private static Dictionary<string, int> glnIdentifiers;
    private static Dictionary<string, int> articleNumberIdentifiers;
    private static Dictionary<string, int> manufacturerIdentifiers;

    /// <summary>
    /// Holds the version and date fields that GetScanResult copies into every uploaded batch.
    /// </summary>
    private ScanResultDto _scanResult;
    /// <summary>
    /// Read from the server after the element uploads and used to gate the resolve and
    /// synchronization calls. ScanAssemblies can also set it to true, which makes the later
    /// UpdateLastSynchronizationInfo call reach the server.
    /// </summary>
    private bool isScanInProgress;

    private readonly IDefaultParametersApi defaultParametersApi =
        RestService.For<IDefaultParametersApi>(Urls.ApiUrl);

    private readonly IBomScanApi bomScanApi = RestService.For<IBomScanApi>(Urls.ApiUrl, TimeSpan.FromMinutes(10));

    private readonly IBomAssemblyTypeApi bomAssemblyTypeApi = RestService.For<IBomAssemblyTypeApi>(Urls.ApiUrl);

    private readonly IBomProjectApi bomProjectApi =
        RestService.For<IBomProjectApi>(Urls.ApiUrl);

    private readonly IBomScanPerformanceLogApi bomScanPerformanceLogApi =
        RestService.For<IBomScanPerformanceLogApi>(Urls.ApiUrl);

    /// <summary>
    /// Maps the integer element id to the DTO built in this run by CreateDto. VisitFamily uses it
    /// to stamp ParentUniqueId on nested elements.
    /// </summary>
    private readonly Dictionary<int, ElementDto> _scannedElements = new();
    /// <summary>
    /// Filled from the background upload tasks under a lock. CreateAssemblyTypeDto reads it to set
    /// ForceUpdate.
    /// </summary>
    private readonly HashSet<string> assemblyInstanceUniqueIdsToUpdate = new();


    /// <summary>
    /// Only stores the arguments. forceNestedCalculation makes SetRedundantNestedArticles run even
    /// when no scan is in progress. skipResolve skips both resolve steps and is also sent with each
    /// batch.
    /// </summary>
    public ScanModelProcess(Document document, List<Element> elements, Guid projectGuid,
        bool forceNestedCalculation = false,
        bool skipResolve = false)
    {
        _document = document;
        _elements = elements;
        _projectGuid = projectGuid;
        _forceNestedCalculation = forceNestedCalculation;
        _skipResolve = skipResolve;
    }

    /// <summary>
    /// Returns true with no work when the project is listed in SyncRequired as not needing a sync;
    /// a project that is absent from the map is scanned. Returns false on cancellation or on any
    /// exception.
    /// </summary>
    protected override bool Execute()
    {
        if (App.SyncRequired.ContainsKey(_projectGuid) && !App.SyncRequired[_projectGuid])
        {
            return true;
        }

        try
        {
            InitializeScan();
            App.ScanLogService.Log(() => InitializeSearchParameters());
            App.ScanLogService.Log(() => InitializeIgnoredFamilyNames());
            App.ScanLogService.Log(() => InitializeSystemFamilyWithInsulation());
            App.ScanLogService.Log(() => GetElementsFromPreviousScan());
            // The Log wrapper hands back the step's bool result, so a cancelled ScanElements ends
            // the run here.
            if (!App.ScanLogService.Log(() => ScanElements()))
            {
                return false;
            }

            // Read only after ScanElements has waited on its uploads. The resolve steps and the
            // assembly step depend on this value.
            App.ScanLogService.Log(() => GetIsScanInProgress());
            
            if(!_skipResolve)
            {
                App.ScanLogService.Log(() => SetRedundantNestedArticles());
                App.ScanLogService.Log(() => ResolveDuplicateUnknownArticles());
            }
            App.ScanLogService.Log(() => ScanAssemblies());
            App.ScanLogService.Log(() => UpdateLastSynchronizationInfo());
            // Runs only on success, so after a failure or cancellation the modified ids, the sync
            // flag and LastVisitedElements survive into the next run.
            ClearFlags();
        }
        catch (Exception e)
        {
            TelemetryHandler.TelemetryClient.TrackException(e);
            return false;
        }
        finally
        {
            // Replacing ScanLogService after the upload means the next run starts with an empty
            // log.
            SavePerformanceLog();
        }

        return true;
    }

    private void GetIsScanInProgress()
    {
        isScanInProgress = bomProjectApi
            .GetAsync(Common.User?.Token, _projectGuid).GetAwaiter()
            .GetResult().IsScanInProgress;
    }

    private void InitializeScan()
    {
        // Date is captured once and reused in every element batch and in the assembly result.
        _scanResult = new ScanResultDto
        {
            RevitVersion = Convert.ToInt32(Common.PluginEnvironment.RevitVersion),
            PluginVersion = Common.PluginEnvironment.Version,
            Date = DateTime.UtcNow,
            SkipResolve = _skipResolve
        };
    }

    private bool InitializeSearchParameters()
    {
        // The fetch is skipped when a GTIN map already exists; if the server returns no GTIN
        // parameters, all four maps are fetched again on every run.
        if (gtinIdentifiers?.Count > 0)
        {
            return true;
        }

        var searchParameters = defaultParametersApi.Get(Common.User?.Token).GetAwaiter().GetResult().ToList();

        SetSearchParameters(searchParameters);

        return true;
    }

    private static void SetSearchParameters(List<DefaultParameterDto> searchParameters)
    {
        // Keys are lowercased to match the lowerName lookup in GetArticleIdentityData, and system
        // parameters are excluded. ToDictionary throws if two parameters of the same type share a
        // lowercased name.
        gtinIdentifiers = searchParameters.Where(p =>
                p.IsSystemParameter == false && p.TypeName.Equals("gtin", StringComparison.OrdinalIgnoreCase))
            .ToDictionary(k => k.ParameterName.ToLower(), v => v.Rank);

        glnIdentifiers = searchParameters.Where(p =>
                p.IsSystemParameter == false && p.TypeName.Equals("gln", StringComparison.OrdinalIgnoreCase))
            .ToDictionary(k => k.ParameterName.ToLower(), v => v.Rank);

        articleNumberIdentifiers = searchParameters.Where(p =>
                p.IsSystemParameter == false &&
                p.TypeName.Equals("artikelnummer", StringComparison.OrdinalIgnoreCase))
            .ToDictionary(k => k.ParameterName.ToLower(), v => v.Rank);

        manufacturerIdentifiers = searchParameters.Where(p =>
                p.IsSystemParameter == false && p.TypeName.Equals("fabrikant", StringComparison.OrdinalIgnoreCase))
            .ToDictionary(k => k.ParameterName.ToLower(), v => v.Rank);
    }

    private static bool InitializeIgnoredFamilyNames()
    {
        // Same caching pattern as the search parameters: the server is asked only while the static
        // set is empty.
        if (ignoredFamilyNames?.Count > 0)
        {
            return true;
        }

        var ignoredFamilyApi = RestService.For<IIgnoredFamilyApi>(Urls.ApiUrl);
        var ignoredFamilies = ignoredFamilyApi.GetNamesAsync(Common.User?.Token).GetAwaiter().GetResult().ToHashSet();

        SetIgnoredFamilyNames(ignoredFamilies);

        return true;
    }

    private static void SetIgnoredFamilyNames(HashSet<string> ignoredFamilies)
    {
        ignoredFamilyNames = ignoredFamilies;
    }

    private static bool InitializeSystemFamilyWithInsulation()
    {
        if (systemFamilyWithInsulation?.Count > 0)
        {
            return true;
        }

        var systemFamilyArticleApi = RestService.For<ISystemFamilyArticleApi>(Urls.ApiUrl);
        var systemFamilyWithInsulationNameList =
            systemFamilyArticleApi.GetFamilyTypesWithInsulationAsync(Common.User?.Token).GetAwaiter().GetResult().ToHashSet();

        SetSystemFamilyWithInsulation(systemFamilyWithInsulationNameList);

        return true;
    }

    private static void SetSystemFamilyWithInsulation(HashSet<string> systemFamilyWithInsulationNames)
    {
        systemFamilyWithInsulation = systemFamilyWithInsulationNames;
    }

    /// <summary>
    /// DTOs built by any instance, keyed by UniqueId. ClearFlags empties it after each successful
    /// run, so a later run only sees entries left by a run that was cancelled or failed.
    /// </summary>
    private static Dictionary<string, ElementDto> LastVisitedElements { get; set; } = new();

    private bool GetElementsFromPreviousScan()
    {
        var scanDataCompressed = bomScanApi.GetElements(Common.User?.Token, _projectGuid).GetAwaiter().GetResult();
        // The previous scan arrives compressed. ToDictionary throws if the stored data holds the
        // same UniqueId twice.
        var scanData = Compression.Decompress<IEnumerable<ElementDto>>(scanDataCompressed);
        existingElements = scanData.ToDictionary(k => k.UniqueId, v => v);
        return true;
    }

    /// <summary>
    /// Pops elements from the front of the queue; each visit can add to the new or changed list and
    /// remove nested elements from the queue. PostElements sends all three lists together and
    /// resets all of them, so a batch triggered by one list also carries whatever the other two
    /// hold.
    /// </summary>
    private bool ScanElements()
    {
        var tasks = new List<Task>();
        var batchSize = GetBatchSize();
        _elementsToProcess = _elements.ToList();
        var newElements = new List<ElementDto>();
        var changedElements = new List<ElementDto>();
        // Deleted ids are computed up front, so they travel with the first batch that is posted.
        var deletedElements = GetDeletedElementUniqueIds();

        while (_elementsToProcess.Count > 0)
        {
            var element = _elementsToProcess[0];
            _elementsToProcess.RemoveAt(0);
            VisitElement(element, ref newElements, ref changedElements);
            // A list is sent when it reaches batchSize or when the queue is empty. Because
            // PostElements resets every list, the later checks in the same pass see empty lists
            // and do not post again.
            if (newElements.Count >= batchSize || (_elementsToProcess.Count == 0 && newElements.Count != 0))
            {
                tasks.Add(PostElements(ref newElements, ref changedElements, ref deletedElements));
            }

            if (changedElements.Count >= batchSize || (_elementsToProcess.Count == 0 && changedElements.Count != 0))
            {
                tasks.Add(PostElements(ref newElements, ref changedElements, ref deletedElements));
            }

            if (deletedElements.Count >= batchSize || (_elementsToProcess.Count == 0 && deletedElements.Count != 0))
            {
                tasks.Add(PostElements(ref newElements, ref changedElements, ref deletedElements));
            }

            // Progress counts elements that have left the queue, so nested elements removed by
            // VisitFamily count as done.
            if (!ReportProgress(_elements.Count, _elements.Count - _elementsToProcess.Count))
            {
                // On cancellation the method returns before the wait below, and uploads that have
                // already started keep running.
                return false;
            }
        }

        // Blocks until all upload tasks finish or 20 minutes pass.
        Task.WaitAll(tasks.ToArray(), TimeSpan.FromMinutes(20));

        return true;
    }

    private List<string> GetDeletedElementUniqueIds()
    {
        // These are ids from the previous scan that are absent from the current element list.
        // Elements later skipped by the ignore rules are still in _elements, so they are not
        // reported as deleted.
        var elementUniqueIds = _elements.Select(x => x.UniqueId).ToHashSet();

        return existingElements.Keys.Where(x => !elementUniqueIds.Contains(x)).ToList();
    }

    private int GetBatchSize()
    {
        // Capped at the element count; for example, 300 elements give a batch size of 300. With
        // zero elements the scan loop never runs.
        var batchSize = 5000;

        if (batchSize > _elements.Count)
        {
            batchSize = _elements.Count;
        }

        return batchSize;
    }

    private Task PostElements(ref List<ElementDto> newElements, ref List<ElementDto> changedElements,
        ref List<string> deletedElements)
    {
        // The DTO is built before Task.Run so the task holds the current list objects. The ref
        // parameters then receive fresh lists, so the loop never touches lists owned by a running
        // upload.
        var scanResult = GetScanResult(_scanResult, newElements, changedElements, deletedElements);

        var task = Task.Run(() =>
        {
            var result = bomScanApi.AddScanElements(Common.User?.Token, _projectGuid, Compression.Compress(scanResult))
                .GetAwaiter().GetResult();
            // Several uploads can run at once, so the assembly instance ids they return are merged
            // under a lock.
            lock (assemblyInstanceUniqueIdsToUpdate)
            {
                foreach (var uniqueId in result)
                    assemblyInstanceUniqueIdsToUpdate.Add(uniqueId);
            }
        });

        newElements = new List<ElementDto>();
        changedElements = new List<ElementDto>();
        deletedElements = new List<string>();
        return task;
    }

    private static ScanResultDto GetScanResult(ScanResultDto scanResult, List<ElementDto> newElements,
        List<ElementDto> changedElements, List<string> deletedElements)
    {
        return new ScanResultDto
        {
            PluginVersion = scanResult.PluginVersion,
            RevitVersion = scanResult.RevitVersion,
            Date = scanResult.Date,
            SkipResolve = scanResult.SkipResolve,
            NewElements = newElements,
            ChangedElements = changedElements,
            DeletedElements = deletedElements
        };
    }

    private bool ReportProgress(int total, int count)
    {
        // When total is at least 100, progress is reported and cancellation checked every
        // total/100 elements; for example, with 250 elements the step is 2, so this happens at
        // even counts. Below 100 it happens on every element.
        if (total < 100 || count % (total / 100) == 0)
        {
            if (BackgroundWorker.CancellationPending)
            {
                return false;
            }

            // Integer percentage; for example, 125 of 250 gives 50.
            BackgroundWorker.ReportProgress(count * 100 / total);
        }

        return true;
    }

    private bool SetRedundantNestedArticles()
    {
        // The server-side nested-article pass runs only during an active scan, or when the caller
        // forces it.
        if (isScanInProgress || _forceNestedCalculation)
        {
            return bomScanApi.SetRedundantNestedArticles(Common.User?.Token, _projectGuid).GetAwaiter().GetResult();
        }

        return true;
    }

    private bool ResolveDuplicateUnknownArticles()
    {
        if (isScanInProgress)
        {
            return bomScanApi.ResolveDuplicateUnknownArticles(Common.User?.Token, _projectGuid).GetAwaiter()
                .GetResult();
        }

        return true;
    }

    private bool UpdateLastSynchronizationInfo()
    {
        if (isScanInProgress)
        {
            return bomScanApi.UpdateLastSynchronizationInfo(Common.User?.Token, _projectGuid).GetAwaiter().GetResult();
        }

        return true;
    }

    private void ClearFlags()
    {
        // Resets shared state so the next run compares only against new modifications.
        LastVisitedElements.Clear();
        App.ModifiedElementIds.Clear();
        App.IsAcquireViewChanged = false;
        App.SyncRequired[_projectGuid] = false;
    }

    private void SavePerformanceLog()
    {
        bomScanPerformanceLogApi
            .AddAsync(Common.User?.Token, _projectGuid, App.ScanLogService.Logs).GetAwaiter().GetResult();
        App.ScanLogService = new ScanLogService();
    }

    /// <summary>
    /// Skips elements of ignored families and insulation types that should be ignored. A previously
    /// scanned element is rebuilt only when its version, its type version or its assembly
    /// membership changed, or when its id is in App.ModifiedElementIds. Otherwise nothing is sent.
    /// A new element reuses a cached DTO when both version GUIDs still match.
    /// </summary>
    private void VisitElement(Element element, ref List<ElementDto> newElements, ref List<ElementDto> changedElements)
    {
        var typeId = element.GetTypeId();
        var typeElement = _document.GetElement(typeId) as ElementType;

        if (ignoredFamilyNames.Contains(typeElement.FamilyName) ||
            ElementHelper.ShouldIgnoreInsulationType(_document, systemFamilyWithInsulation, element))
        {
            return;
        }

        // The as-cast yields null when the element is not in an assembly, and the UniqueId
        // comparison below then treats the element as unassigned.
        var assemblyInstance = _document.GetElement(element.AssemblyInstanceId) as AssemblyInstance;
        ElementDto dto = null;

        if (existingElements.TryGetValue(element.UniqueId, out var existingDto))
        {
            if (existingDto.VersionGuid != element.VersionGuid ||
                existingDto.TypeVersionGuid != typeElement.VersionGuid ||
                existingDto.AssemblyInstanceUniqueId != assemblyInstance?.UniqueId ||
                App.ModifiedElementIds.Contains(element.Id))
            {
                dto = CreateDto(element, typeElement, assemblyInstance);
                changedElements.Add(dto);
            }
        }
        else
        {
            if (LastVisitedElements.TryGetValue(element.UniqueId, out var lastVisitedElement))
            {
                if (lastVisitedElement.VersionGuid == element.VersionGuid &&
                    lastVisitedElement.TypeVersionGuid == typeElement.VersionGuid)
                {
                    // A reused DTO is sent as new without rereading its parameters or visiting
                    // nested elements.
                    newElements.Add(lastVisitedElement);
                    return;
                }
            }

            dto = CreateDto(element, typeElement, assemblyInstance);
            newElements.Add(dto);
        }

        if (dto == null)
        {
            return;
        }

        dto.IfcGuid = ParameterHelper.GetIfcGuid(element);

        if (element is FamilyInstance familyInstance)
        {
            // The instance is read first, then the type. The type pass restarts its ranks at zero,
            // so any type parameter with a rank above zero replaces a value taken from the
            // instance.
            GetArticleIdentityData(dto, element);
            GetArticleIdentityData(dto, typeElement);
            VisitFamily(dto, familyInstance, ref newElements, ref changedElements);
        }
        else
        {
            // Anything that is not a FamilyInstance is treated as a system family.
            dto.IsSystemFamily = true;
            VisitSystemFamily(dto, element, typeElement);
        }

        LastVisitedElements[dto.UniqueId] = dto;
    }

    /// <summary>
    /// Duct fittings, pipe fittings and duct accessories get a Length and an IsElbow flag. Each
    /// nested subcomponent still in the queue is taken out, visited recursively and, if a DTO was
    /// built for it in this run, linked to this element through ParentUniqueId. Subcomponents
    /// already visited or absent from the queue are skipped.
    /// </summary>
    private void VisitFamily(ElementDto dto, FamilyInstance familyInstance, ref List<ElementDto> newElements,
        ref List<ElementDto> changedElements)
    {
        if (familyInstance.Category.Name == Constants.FamilyCategories.DuctFittings || familyInstance.Category.Name == Constants.FamilyCategories.PipeFittings ||
            familyInstance.Category.Name == Constants.FamilyCategories.DuctAccessories)
        {
            var partType = familyInstance.Symbol.Family.GetParameters(Constants.PartType);
            // Applies only when the family has exactly one PartType parameter.
            if (partType.Count == 1)
            {
                // Duct accessories get a length whatever their part type, but IsElbow is true only
                // for the elbow part type.
                if (partType[0].AsValueString() == Constants.ElbowPartType || familyInstance.Category.Name == Constants.FamilyCategories.DuctAccessories)
                {
                    dto.Length = GetIntegerParameterValue(familyInstance, Constants.Length);
                    dto.IsElbow = partType[0].AsValueString() == Constants.ElbowPartType;
                }
            }
        }

        // ElementId.Value is a long, so it is narrowed to int here to match the keys of
        // _scannedElements.
        foreach (var subElementId in familyInstance.GetSubComponentIds().Select(e => (int)e.Value))
        {
            var subElement = _elementsToProcess.Find(e => e.Id.Value == subElementId);
            if (subElement is not FamilyInstance nestedFamilyInstance)
            {
                continue;
            }

            _elementsToProcess.Remove(subElement);

            VisitElement(nestedFamilyInstance, ref newElements, ref changedElements);

            if (_scannedElements.ContainsKey(subElementId))
            {
                _scannedElements[subElementId].ParentUniqueId = dto.UniqueId;
            }
        }
    }

    private static void VisitSystemFamily(ElementDto dto, Element element, ElementType elementType)
    {
        dto.Length = GetIntegerParameterValue(element, Constants.Length);
        SetSize(dto, element, elementType);
        SetPipeSegment(dto, element);
    }

    /// <summary>
    /// Sizes are in millimetres: rectangular curves give "WxH", oval curves "W/H" and round curves
    /// the diameter. For insulation types, the leading digits of the host size parameter overwrite
    /// any earlier value.
    /// </summary>
    private static void SetSize(ElementDto dto, Element element, ElementType elementType)
    {
        if (elementType is MEPCurveType curveType && element is MEPCurve mepCurve)
        {
            switch (curveType.Shape)
            {
                case ConnectorProfileType.Rectangular:
                    dto.Size = $"{mepCurve.Width.AsMillimeters()}x{mepCurve.Height.AsMillimeters()}";
                    break;
                case ConnectorProfileType.Oval:
                    dto.Size = $"{mepCurve.Width.AsMillimeters()}/{mepCurve.Height.AsMillimeters()}";
                    break;
                case ConnectorProfileType.Round:
                    dto.Size = mepCurve.Diameter.AsMillimeters().ToString();
                    break;
            }
        }

        if (elementType is PipeInsulationType)
        {
            dto.Size = GetPipeSizeOfPipeInsulation(element);
        }

        if (elementType is DuctInsulationType)
        {
            dto.Size = GetDuctSizeOfDuctInsulation(element);
        }
    }

    private static void SetPipeSegment(ElementDto dto, Element element)
    {
        if (element is Pipe pipe)
        {
            dto.PipeSegment = pipe.PipeSegment?.Name;
        }
    }

    private static string GetPipeSizeOfPipeInsulation(Element element)
    {
        return GetIntegerPart(GetStringParameterValue(element, Constants.PipeSize));
    }

    private static string GetDuctSizeOfDuctInsulation(Element element)
    {
        return GetIntegerPart(GetStringParameterValue(element, Constants.DuctSize));
    }

    /// <summary>
    /// Returns the first run of digits; for example, "DN 25-32" gives "25". A string without digits
    /// gives an empty string, and null passes through. The match throws if it runs past 100 ms.
    /// </summary>
    private static string GetIntegerPart(string size)
    {
        if (size == null)
        {
            return size;
        }

        return Regex.Match(size, "[0-9]+", RegexOptions.Compiled, TimeSpan.FromMilliseconds(100)).Value;
    }

    /// <summary>
    /// The special flag is only set while it is still false. The ranked scan then skips non-string
    /// and empty parameters and the values "unspecified" and "default", in any case. Each parameter
    /// name is tested against the GTIN, GLN, article number and manufacturer maps in that order,
    /// and the first match wins.
    /// </summary>
    private static void GetArticleIdentityData(ElementDto dto, Element element)
    {
        if (!dto.IsSpecial)
        {
            dto.IsSpecial = ParameterHelper.GetParameterValueAsString(element, Parameters.RFC_Special) == "Yes";
            GetSpecialData(dto, element);
        }

        var gtinIdentifierRank = 0;
        var glnIdentifierRank = 0;
        var articleNumberIdentifierRank = 0;
        var manufacturerIdentifierRank = 0;

        foreach (Parameter parameter in element.Parameters)
        {
            if (!parameter.HasValue || parameter.StorageType != StorageType.String)
            {
                continue;
            }

            var value = parameter.AsString();
            if (string.IsNullOrWhiteSpace(value) ||
                string.Equals(value, "unspecified", StringComparison.InvariantCultureIgnoreCase) ||
                string.Equals(value, "default", StringComparison.InvariantCultureIgnoreCase))
            {
                continue;
            }

            value = value.Trim();
            var lowerName = parameter.Definition.Name.ToLower();
            if (gtinIdentifiers.ContainsKey(lowerName))
            {
                gtinIdentifierRank = SetGtin(dto, gtinIdentifierRank, value, lowerName);
            }
            else if (glnIdentifiers.ContainsKey(lowerName))
            {
                glnIdentifierRank = SetGln(dto, glnIdentifierRank, value, lowerName);
            }
            else if (articleNumberIdentifiers.ContainsKey(lowerName))
            {
                articleNumberIdentifierRank = SetArticleNumber(dto, articleNumberIdentifierRank, value, lowerName);
            }
            else if (manufacturerIdentifiers.ContainsKey(lowerName))
            {
                manufacturerIdentifierRank = SetManufacturer(dto, manufacturerIdentifierRank, value, lowerName);
            }
        }
    }

    /// <summary>
    /// Values shorter than 3 characters are ignored. A value replaces the current one when the
    /// field is empty or its rank beats the best rank seen so far in this call; on equal ranks the
    /// first value is kept.
    /// </summary>
    private static int SetManufacturer(ElementDto dto, int manufacturerIdentifierRank, string value, string lowerName)
    {
        if (value.Length >= 3)
        {
            if (dto.Manufacturer == null || manufacturerIdentifierRank < manufacturerIdentifiers[lowerName])
            {
                dto.Manufacturer = value;
                manufacturerIdentifierRank = manufacturerIdentifiers[lowerName];
            }
        }

        return manufacturerIdentifierRank;
    }

    private static int SetArticleNumber(ElementDto dto, int articleNumberIdentifierRank, string value,
        string lowerName)
    {
        // TrimSpaces is applied before the length check, so the 3-character minimum applies to the
        // trimmed value.
        value = value.TrimSpaces();

        if (value.Length >= 3)
        {
            if (dto.ArticleNumber == null || articleNumberIdentifierRank < articleNumberIdentifiers[lowerName])
            {
                dto.ArticleNumber = value;
                articleNumberIdentifierRank = articleNumberIdentifiers[lowerName];
            }
        }

        return articleNumberIdentifierRank;
    }

    private static int SetGln(ElementDto dto, int glnIdentifierRank, string value, string lowerName)
    {
        // Only strings of 8 to 13 digits are accepted.
        if (Regex.IsMatch(value, "^[0-9]{8,13}$", RegexOptions.Compiled, TimeSpan.FromMilliseconds(100)))
        {
            if (dto.GLN == null || glnIdentifierRank < glnIdentifiers[lowerName])
            {
                dto.GLN = value;
                glnIdentifierRank = glnIdentifiers[lowerName];
            }
        }

        return glnIdentifierRank;
    }

    private static int SetGtin(ElementDto dto, int gtinIdentifierRank, string value, string lowerName)
    {
        // Only strings of 12 to 14 digits are accepted. A 13-digit value gets one leading zero to
        // make 14 digits, while 12- and 14-digit values are stored as they are.
        if (Regex.IsMatch(value, "^[0-9]{12,14}$", RegexOptions.Compiled, TimeSpan.FromMilliseconds(100)))
        {
            if (dto.GTIN == null || gtinIdentifierRank < gtinIdentifiers[lowerName])
            {
                dto.GTIN = value.Length == 13 ? value.PadLeft(14, '0') : value;
                gtinIdentifierRank = gtinIdentifiers[lowerName];
            }
        }

        return gtinIdentifierRank;
    }

    private static void GetSpecialData(ElementDto dto, Element element)
    {
        // Fills only empty fields, so values from the instance take precedence over those from the
        // type. A manufacturer set here can still be replaced by a ranked manufacturer parameter
        // in the loop that follows.
        if (dto.IsSpecial)
        {
            if (string.IsNullOrWhiteSpace(dto.ReferenceNumber))
            {
                dto.ReferenceNumber =
                    ParameterHelper.GetParameterValueAsString(element, Parameters.RFC_Reference_Number);
            }

            if (string.IsNullOrWhiteSpace(dto.Description))
            {
                dto.Description = ParameterHelper.GetParameterValueAsString(element, Parameters.RFC_Description);
            }

            if (string.IsNullOrWhiteSpace(dto.Manufacturer))
            {
                dto.Manufacturer = ParameterHelper.GetParameterValueAsString(element, Parameters.RFC_Manufacturer);
            }
        }
    }

    /// <summary>
    /// When several parameters share the name, only read-only ones with a value are kept. Exactly
    /// one double yields millimetres truncated to an int, none yields null, and any other case
    /// throws.
    /// </summary>
    private static int? GetIntegerParameterValue(Element element, string name)
    {
        var parameters = element.GetParameters(name);
        if (parameters.Count > 1)
        {
            parameters = parameters.Where(x => x.IsReadOnly && x.HasValue).ToList();
        }

        if (parameters.Count == 1 && parameters[0].StorageType == StorageType.Double)
        {
            return (int)parameters[0].AsDouble().AsMillimeters();
        }

        if (parameters.Count == 0)
        {
            return null;
        }

        throw new InvalidOperationException();
    }

    /// <summary>
    /// Unlike the integer variant, there is no filtering: exactly one string parameter is returned,
    /// none gives null, and anything else throws.
    /// </summary>
    private static string GetStringParameterValue(Element element, string name)
    {
        var parameters = element.GetParameters(name);
        if (parameters.Count == 1 && parameters[0].StorageType == StorageType.String)
        {
            return parameters[0].AsString();
        }

        if (parameters.Count == 0)
        {
            return null;
        }

        throw new InvalidOperationException();
    }

    private ElementDto CreateDto(Element element, ElementType typeElement, AssemblyInstance assemblyInstance)
    {
        var dto = new ElementDto
        {
            UniqueId = element.UniqueId,
            VersionGuid = element.VersionGuid,
            TypeUniqueId = typeElement.UniqueId,
            TypeVersionGuid = typeElement.VersionGuid,
            FamilyName = typeElement.FamilyName,
            FamilyType = element.Name,
            FamilyCategory = element.Category.Name,
            AssemblyInstanceUniqueId = assemblyInstance?.UniqueId,
            LocationXYZ = GetLocation(element)?.ToString()
        };

        // Only assembly members get position data, and a failed TryParse leaves 0.
        if (assemblyInstance != null)
        {
            int.TryParse(ParameterHelper.GetParameterValueAsString(element, Parameters.RFC_Pos_Nr), out var posNr);
            int.TryParse(ParameterHelper.GetParameterValueAsString(element, Parameters.RFC_Pos_Sub), out var posSub);
            dto.PosNr = posNr;
            dto.PosSub = posSub;
            dto.LengthTotal = (decimal)ParameterHelper.GetParameterValue(element, Parameters.RFC_Length_Total_L);
            dto.Comments = ParameterHelper.GetLookupParameterValueAsString(element, Constants.Parameters.LPComments);
            dto.AirFlow = ParameterHelper.GetLookupParameterValueAsString(element, Constants.Parameters.RFCAirflow);
            dto.Restriction = ParameterHelper.GetParameterValueAsString(element, Parameters.RFC_Restriction);
        }

        // Dictionary.Add throws if the same element id gets a DTO twice in one run.
        _scannedElements.Add((int)element.Id.Value, dto);
        return dto;
    }

    /// <summary>
    /// Point-based elements return their point and curve-based elements the midpoint of the
    /// normalized curve; any other location gives null.
    /// </summary>
    private static XYZ GetLocation(Element element)
    {
        var location = element.Location;
        if (location == null)
        {
            return null;
        }

        if (location is LocationPoint locationPoint)
        {
            return locationPoint.Point;
        }

        if (location is LocationCurve locationCurve)
        {
            return locationCurve.Curve.Evaluate(0.5, true);
        }

        return null;
    }

    /// <summary>
    /// Does nothing unless a scan is in progress, the acquire view changed, or an assembly type's
    /// id is among the modified ids. Otherwise each type is compared with the stored one, and only
    /// new, changed and deleted types are posted.
    /// </summary>
    private bool ScanAssemblies()
    {
        var allAssemblyTypes = AssemblyHelper.GetAllAssemblyTypes(_document);
        var modifiedElementIds = App.ModifiedElementIds.ToHashSet();
        if (!isScanInProgress && !App.IsAcquireViewChanged &&
            !allAssemblyTypes.Exists(x => modifiedElementIds.Contains(x.Id)))
        {
            return true;
        }

        // The stored assembly types are loaded only when a diff is actually needed.
        App.ScanLogService.Log(() => GetAssemblyTypesFromPreviousScan());
        var assemblyInstances = AssemblyHelper.GetAllAssemblyInstances(_document);

        var newAssemblyTypes = new List<AssemblyTypeDto>();
        var changedAssemblyTypes = new List<AssemblyTypeDto>();
        var deletedAssemblyTypes = GetDeletedAssemblyTypeUniqueIds(allAssemblyTypes);

        foreach (var assemblyType in allAssemblyTypes)
        {
            // Instances are matched to their type by type name, not by id.
            List<AssemblyInstanceDto> allInstances = assemblyInstances.Where(x => x.AssemblyTypeName == assemblyType.Name)
                .Select(x => new AssemblyInstanceDto
                {
                    UniqueId = x.UniqueId,
                    VersionGuid = x.VersionGuid,
                    AllowsAssemblyViewCreation = x.AllowsAssemblyViewCreation(),
                }).ToList();

            if (existingAssemblyTypes.TryGetValue(assemblyType.UniqueId, out var existingAssemblyTypeDto))
            {
                // The types count as equal when both instance lists are the same size and every
                // current instance has a stored match on all three fields.
                var instancesEquals = allInstances.Count == existingAssemblyTypeDto.AssemblyInstances.Count() && allInstances.TrueForAll(ai => existingAssemblyTypeDto.AssemblyInstances.Any(x =>
                    x.UniqueId == ai.UniqueId && x.VersionGuid == ai.VersionGuid &&
                    x.AllowsAssemblyViewCreation == ai.AllowsAssemblyViewCreation));
                if (existingAssemblyTypeDto.VersionGuid != assemblyType.VersionGuid || !instancesEquals)
                {
                    var instances = allInstances.Select(x => CreateAssemblyInstanceDto(x)).ToList();
                    changedAssemblyTypes.Add(CreateAssemblyTypeDto(assemblyType, instances));
                }
            }
            else
            {
                var instances = allInstances.Select(x => CreateAssemblyInstanceDto(x)).ToList();
                newAssemblyTypes.Add(CreateAssemblyTypeDto(assemblyType, instances));
            }
        }

        var result = new BomAssemblyResultDto
        {
            Date = _scanResult.Date,
            NewAssemblyTypes = newAssemblyTypes,
            ChangedAssemblyTypes = changedAssemblyTypes,
            DeletedAssemblyTypes = deletedAssemblyTypes
        };

        if (result.NewAssemblyTypes.Any() || result.ChangedAssemblyTypes.Any() || result.DeletedAssemblyTypes.Any())
        {
            // Setting the flag here makes the following UpdateLastSynchronizationInfo step call
            // the server.
            isScanInProgress = true;

            return bomAssemblyTypeApi.AddAsync(Common.User?.Token, _projectGuid, result).GetAwaiter().GetResult();
        }

        return true;
    }

    private bool GetAssemblyTypesFromPreviousScan()
    {
        var types = bomScanApi.GetAssemblies(Common.User?.Token, _projectGuid).GetAwaiter().GetResult();
        existingAssemblyTypes = types.ToDictionary(k => k.UniqueId, v => v);
        return true;
    }

    private List<string> GetDeletedAssemblyTypeUniqueIds(List<AssemblyType> assemblyTypes)
    {
        var assemblyTypeUniqueIds = assemblyTypes.Select(x => x.UniqueId).ToHashSet();

        return existingAssemblyTypes.Keys.Where(x => !assemblyTypeUniqueIds.Contains(x)).ToList();
    }

    private static AssemblyInstanceDto CreateAssemblyInstanceDto(AssemblyInstanceDto instance)
    {
        return new AssemblyInstanceDto
        {
            UniqueId = instance.UniqueId,
            VersionGuid = instance.VersionGuid,
            AllowsAssemblyViewCreation = instance.AllowsAssemblyViewCreation
        };
    }

    /// <summary>
    /// Static sets shared across runs and replaced wholesale by their setters.
    /// </summary>
    private static HashSet<string> ignoredFamilyNames = new();
    private static HashSet<string> systemFamilyWithInsulation = new();

    /// <summary>
    /// ForceUpdate is true when any instance's UniqueId was returned by an element upload earlier
    /// in this run.
    /// </summary>
    private AssemblyTypeDto CreateAssemblyTypeDto(AssemblyType type, List<AssemblyInstanceDto> instances)
    {
        return new AssemblyTypeDto
        {
            VersionGuid = type.VersionGuid,
            UniqueId = type.UniqueId,
            FamilyName = type.FamilyName,
            Name = type.Name,
            AssemblyInstances = instances,
            ForceUpdate = instances.Exists(x => assemblyInstanceUniqueIdsToUpdate.Contains(x.UniqueId))
        };
    }
}
