// Stand-in for the Bridania web API (not the real server): the endpoints the add-in calls, with the routes and verbs of
// its Refit interfaces (Bridania.Revit.Api.Integration), each answer computed from the data stored or sent. CheckVersion logs the plug-in environment
// it was sent and its answer.
using System.Text.Json;
using System.Text.RegularExpressions;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Bridania.Revit.Utility;

namespace Bridania.Api.StandIn
{
    public sealed partial class BridaniaApiServer
    {
        private void MapRoutes()
        {
            // IPluginService (its "Authorization: Bearer" header carries no token) and IAccountApi
            Map("POST", "/api/Plugin/CheckVersion", false, c => CheckVersion(c.Body<PluginEnvironmentDto>()));
            Map("GET", "/api/account", true, c => c.User);
            // IBomProjectApi: a project the stand-in does not hold is one the user has no access to
            Map("GET", "/api/projects/{guid}/status", true, c => _projects.TryGetValue(c.Guid("guid"), out var data) ? data.Project.Status : BomProjectStatus.Unauthorized);
            Map("GET", "/api/projects/{guid}", true, c => Project(c, "guid").Project);
            // IDefaultParametersApi, IIgnoredFamilyApi, ISystemFamilyArticleApi
            Map("GET", "/api/defaultparameters", true, c => _defaultParameters);
            Map("GET", "/api/ignored-families/names", true, c => _ignoredFamilyNames);
            Map("GET", "/api/system-family-articles/GetFamilyTypesWithInsulation", true, c => _familyTypesWithInsulation);
            // IBomScanApi
            Map("GET", "/api/scans/{projectGuid}/elements", true, c => Compression.Compress(Project(c).Elements.Values.ToList()));
            Map("GET", "/api/scans/{projectGuid}/assemblies", true, c => Project(c).AssemblyTypes.Values);
            Map("POST", "/api/scans/{projectGuid}/elements", true, c => AddScanElements(Project(c), c.Compressed<ScanResultDto>()));
            Map("PATCH", "/api/scans/{projectGuid}/SetRedundantNestedArticles", true, c => SetRedundantNestedArticles(Project(c)));
            Map("PATCH", "/api/scans/{projectGuid}/ResolveDuplicateUnknownArticles", true, c => ResolveDuplicateUnknownArticles(Project(c)));
            Map("PATCH", "/api/scans/{projectGuid}/UpdateLastSynchronizationInfo", true, c => UpdateLastSynchronizationInfo(Project(c), c.User!));
            // IBomScanPerformanceLogApi
            Map("POST", "/api/scan-performance-logs/{projectGuid}", true, c => { Project(c).PerformanceLogs.AddRange(c.Body<List<BomScanPerformanceLogDto>>()); return NoContent; });
            // IBomAssemblyTypeApi
            Map("POST", "/api/assembly-types/{projectGuid}/AddDocument", true, c => AddAssemblyDocument(Project(c), c.Query("assemblyTypeName"), c.Compressed<DocumentDto>()));
            Map("POST", "/api/assembly-types/{projectGuid}", true, c => AddAssemblyTypes(Project(c), c.Body<BomAssemblyResultDto>()));
            // IBomAssemblyTemplateApi
            Map("GET", "/api/projects/{guid}/assembly-templates/{id}", true, c => GetAssemblyTemplate(Project(c, "guid"), c.Int("id")));
            // IAssemblyActionApi
            Map("POST", "/api/assembly-action/{projectGuid}", true, c => AddAssemblyActions(Project(c), c.Query("assemblyTypeName"), c.Body<List<AssemblyActionDto>>()));
            // IBomArticleApi
            Map("POST", "/api/articles/{projectGuid}/latest", true, c => GetLatestArticles(Project(c), c.Body<BomArticleFilterDto>()));
            Map("GET", "/api/articles/{projectGuid}/getByAssembly", true, c => GetArticles(Project(c), ElementsOfAssemblyType(Project(c), c.Query("assemblyTypeName"), null)));
            // IBomElementApi
            Map("GET", "/api/elements/{projectGuid}/GetKnown", true, c => Compression.Compress(Project(c).Elements.Values.Where(e => CatalogArticle(e) != null).ToList()));
            Map("GET", "/api/elements/{projectGuid}/GetRedundant", true, c => Project(c).RedundantElements.ToList());
            Map("GET", "/api/elements/{projectGuid}/GetRedundantByAssembly", true, c => ElementsOfAssemblyType(Project(c), null, c.Query("assemblyTypeUniqueId"))
                .Where(e => Project(c).RedundantElements.Contains(e.UniqueId)).Select(e => e.UniqueId).ToList());
            // IBomScheduleApi, IBomQuickScanApi
            Map("POST", "/api/schedules/{projectGuid}", true, c => AddSchedule(Project(c), c.Compressed<BomScheduleDto>(), c.User!));
            Map("POST", "/api/projects/{guid}/quick-scans", true, c => AddQuickScan(Project(c, "guid"), c.Compressed<BomQuickScanDto>()));
            // IBimContentApi (token overloads), ITagAndScheduleApi
            Map("GET", "/api/BimContent/GetBimContent", true, c => GetBimContent(c.Int("bimContentId"), c.Flag("includeImage"), c.Flag("includeCharacteristics"), c.Flag("includeContentsByArticle")));
            Map("GET", "/api/BimContent/GetDocument", true, c => BimContent(c.Int("bimContentId")).Documents.TryGetValue((DocumentType)Enum.Parse(typeof(DocumentType), c.Query("documentType"), true), out var document)
                ? document : throw new HttpError(404, $"BIM content {c.Int("bimContentId")} has no {c.Query("documentType")} document"));
            Map("POST", "/api/tags-and-schedules/GetFilesByIds", true, c => c.Body<List<int>>().Where(_tagsAndSchedules.ContainsKey).Select(id => _tagsAndSchedules[id]).ToList());
        }

        private ProjectData Project(Call call, string parameter = "projectGuid")
            => _projects.TryGetValue(call.Guid(parameter), out var project) ? project : throw new HttpError(404, $"Project {call.Param(parameter)} not found");

        // --- IPluginService

        private PluginVersionInfoDto CheckVersion(PluginEnvironmentDto environment)
        {
            var version = ParseVersion(environment.Version);
            var shouldUpgrade = MinimumPluginVersion != null && version < ParseVersion(MinimumPluginVersion);
            var canUpgrade = LatestPluginVersion != null && version < ParseVersion(LatestPluginVersion);
            Log?.Invoke($"CheckVersion: plug-in {environment.Version}, Revit {environment.RevitVersion}, OS {environment.OS} -> ShouldUpgrade {shouldUpgrade}, CanUpgrade {canUpgrade}");
            return new PluginVersionInfoDto
            {
                PluginVersion = LatestPluginVersion ?? environment.Version,
                DownloadUrl = DownloadUrl,
                ShouldUpgrade = shouldUpgrade,
                CanUpgrade = canUpgrade,
                Message = shouldUpgrade ? $"Version {environment.Version} of the Bridania Revit Add-In is no longer supported (minimum {MinimumPluginVersion}). Install version {LatestPluginVersion ?? MinimumPluginVersion}."
                    : canUpgrade ? $"Version {LatestPluginVersion} of the Bridania Revit Add-In is available (installed: {environment.Version})." : null
            };
        }

        // "1.2.3+build" or "1.2.3-beta" -> 1.2.3
        private static Version ParseVersion(string? text)
        {
            var digits = Regex.Match(text ?? "", @"^\d+(\.\d+){0,3}").Value;
            return digits.Length == 0 ? new Version(0, 0) : Version.Parse(digits.Contains('.') ? digits : digits + ".0");
        }

        // --- IBomScanApi

        /// <summary>Stores the batch; returns the unique ids of the assembly instances whose elements were added, changed or removed.</summary>
        private static HashSet<string> AddScanElements(ProjectData data, ScanResultDto scan)
        {
            var touched = new HashSet<string?>();
            foreach (var element in (scan.NewElements ?? []).Concat(scan.ChangedElements ?? []))
            {
                touched.Add(data.Elements.TryGetValue(element.UniqueId, out var previous) ? previous.AssemblyInstanceUniqueId : null);
                touched.Add(element.AssemblyInstanceUniqueId);
                data.Elements[element.UniqueId] = element;
            }
            foreach (var uniqueId in scan.DeletedElements ?? [])
            {
                touched.Add(data.Elements.TryGetValue(uniqueId, out var previous) ? previous.AssemblyInstanceUniqueId : null);
                data.Elements.Remove(uniqueId);
                data.RedundantElements.Remove(uniqueId);
                data.ElementActions.Remove(uniqueId);
            }
            data.Project.IsScanInProgress = true;
            data.Project.LastModifiedAt = scan.Date;
            touched.Remove(null);
            return new HashSet<string>(touched!);
        }

        /// <summary>A nested element (ParentUniqueId) is redundant when its parent is a known article: the parent's article includes it.</summary>
        private bool SetRedundantNestedArticles(ProjectData data)
        {
            data.RedundantElements.Clear();
            data.RedundantElements.UnionWith(data.Elements.Values
                .Where(e => e.ParentUniqueId != null && data.Elements.TryGetValue(e.ParentUniqueId, out var parent) && CatalogArticle(parent) != null)
                .Select(e => e.UniqueId));
            return true;
        }

        /// <summary>Unknown elements of the same type placed at the same location: all but the first are marked Duplicate.</summary>
        private bool ResolveDuplicateUnknownArticles(ProjectData data)
        {
            data.ElementActions.Clear();
            foreach (var duplicates in data.Elements.Values
                         .Where(e => e.LocationXYZ != null && !e.IsSpecial && CatalogArticle(e) == null)
                         .GroupBy(e => (e.TypeUniqueId, e.LocationXYZ)).Where(g => g.Count() > 1))
            {
                foreach (var element in duplicates.OrderBy(e => e.UniqueId, StringComparer.Ordinal).Skip(1))
                {
                    data.ElementActions[element.UniqueId] = ActionType.Duplicate;
                }
            }
            return true;
        }

        private bool UpdateLastSynchronizationInfo(ProjectData data, UserDto user)
        {
            var project = data.Project;
            project.LastScannedAt = DateTime.UtcNow;
            project.LastScannedBy = user.UserLabel;
            project.ScanCount++;
            project.IsScanInProgress = false;
            project.DuplicateArticlesCount = data.ElementActions.Count;
            return true;
        }

        // --- IBomAssemblyTypeApi, IBomAssemblyTemplateApi, IAssemblyActionApi

        private bool AddAssemblyTypes(ProjectData data, BomAssemblyResultDto result)
        {
            foreach (var type in (result.NewAssemblyTypes ?? []).Concat(result.ChangedAssemblyTypes ?? []))
            {
                type.Id = data.AssemblyTypes.TryGetValue(type.UniqueId, out var previous) ? previous.Id : ++_lastId;
                data.AssemblyTypes[type.UniqueId] = type;
            }
            foreach (var uniqueId in result.DeletedAssemblyTypes ?? [])
            {
                data.AssemblyTypes.Remove(uniqueId);
            }
            data.Project.IsScanInProgress = true;
            return true;
        }

        private static AssemblyTypeDto? AssemblyType(ProjectData data, string? name)
            => data.AssemblyTypes.Values.FirstOrDefault(t => t.Name == name);

        /// <summary>Stored under the assembly type's name; false when no scanned assembly type has that name.</summary>
        private static bool AddAssemblyDocument(ProjectData data, string? assemblyTypeName, DocumentDto document)
        {
            if (AssemblyType(data, assemblyTypeName) == null)
            {
                return false;
            }
            data.AssemblyDocuments[assemblyTypeName!] = document;
            return true;
        }

        private static bool AddAssemblyActions(ProjectData data, string? assemblyTypeName, List<AssemblyActionDto> actions)
        {
            var type = AssemblyType(data, assemblyTypeName);
            if (type == null)
            {
                return false;
            }
            actions.ForEach(a => a.BomAssemblyTypeId = type.Id);
            data.AssemblyActions[assemblyTypeName!] = actions;
            return true;
        }

        private static AssemblyTemplateDto GetAssemblyTemplate(ProjectData data, int id)
            => data.AssemblyTemplates.FirstOrDefault(t => t.Id == id) ?? throw new HttpError(404, $"Assembly template {id} not found");

        /// <summary>The elements in the instances of an assembly type, found by its name or unique id.</summary>
        private static List<ElementDto> ElementsOfAssemblyType(ProjectData data, string? name, string? uniqueId)
        {
            var instances = data.AssemblyTypes.Values.Where(t => t.Name == name || t.UniqueId == uniqueId)
                .SelectMany(t => t.AssemblyInstances ?? []).Select(i => i.UniqueId).ToHashSet();
            return data.Elements.Values.Where(e => e.AssemblyInstanceUniqueId != null && instances.Contains(e.AssemblyInstanceUniqueId)).ToList();
        }

        // --- IBomArticleApi: articles are the stored elements grouped by article (catalogue match, GTIN, article number,
        // special reference, system family type and size, or family type); known = a catalogue article matches (by GTIN, article
        // number, or for a system family (pipe, duct) a system family article of its type and size); its material and
        // cuttability go with it.

        private BomArticleDto? CatalogArticle(ElementDto element)
            => element.IsSpecial ? null : _catalog.FirstOrDefault(a => (element.GTIN != null && a.GTIN == element.GTIN)
                || (element.ArticleNumber != null && string.Equals(a.ArticleNumber, element.ArticleNumber, StringComparison.OrdinalIgnoreCase))
                || (element.IsSystemFamily && a.IsSystemFamily && a.FamilyType == element.FamilyType && a.Size == element.Size));

        private string ArticleKey(ElementDto e)
            => CatalogArticle(e) is { } known ? $"catalog|{known.Id}"
                : e.IsSpecial ? $"special|{e.ReferenceNumber ?? e.Description ?? e.FamilyName + "|" + e.FamilyType}"
                : e.GTIN != null ? $"gtin|{e.GTIN}"
                : e.ArticleNumber != null ? $"article|{e.Manufacturer}|{e.ArticleNumber}"
                : e.IsSystemFamily ? $"system|{e.FamilyName}|{e.FamilyType}|{e.Size}|{e.PipeSegment}"
                : $"family|{e.FamilyName}|{e.FamilyType}";

        private List<BomArticleDto> GetArticles(ProjectData data, IEnumerable<ElementDto> elements)
            => elements.GroupBy(ArticleKey).Select(group =>
            {
                var first = group.First();
                var known = CatalogArticle(first);
                var redundant = group.Where(e => data.RedundantElements.Contains(e.UniqueId)).Select(e => e.UniqueId).ToList();
                var counted = group.Where(e => !data.RedundantElements.Contains(e.UniqueId)).ToList();
                if (!data.ArticleIds.TryGetValue(group.Key, out var id))
                {
                    data.ArticleIds[group.Key] = id = ++_lastId;
                }
                return new BomArticleDto
                {
                    Id = id,
                    GTIN = known?.GTIN ?? first.GTIN,
                    GLN = known?.GLN ?? first.GLN,
                    ArticleNumber = known?.ArticleNumber ?? first.ArticleNumber,
                    Manufacturer = known?.Manufacturer ?? first.Manufacturer,
                    Description = known?.Description ?? first.Description,
                    Supplier = known?.Supplier,
                    SupplierArticleNumber = known?.SupplierArticleNumber,
                    ManufacturerSAP = known?.ManufacturerSAP,
                    IsCuttable = known?.IsCuttable ?? false,
                    MaterialValueCode = known?.MaterialValueCode,
                    ReferenceNumber = first.ReferenceNumber,
                    IsSystemFamily = first.IsSystemFamily,
                    Size = first.Size,
                    PipeSegment = first.PipeSegment,
                    FamilyCategory = first.FamilyCategory,
                    FamilyName = first.FamilyName,
                    FamilyType = first.FamilyType,
                    IsSpecial = first.IsSpecial,
                    Unknown = known == null && !first.IsSpecial,
                    Quantity = counted.Count,
                    TotalLength = counted.Sum(e => e.Length ?? 0),
                    ElementUniqueIds = string.Join(";", group.Select(e => e.UniqueId)),
                    RedundantElementUniqueIds = redundant.Count > 0 ? string.Join(";", redundant) : null,
                    ActionType = group.Any(e => data.ElementActions.ContainsKey(e.UniqueId)) ? ActionType.Duplicate : ActionType.NoAction,
                    BomElements = group.Select(e => ToBomElement(e, id, data)).ToList()
                };
            }).ToList();

        private static BomElementDto ToBomElement(ElementDto e, int articleId, ProjectData data) => new()
        {
            UniqueId = e.UniqueId, TypeUniqueId = e.TypeUniqueId, ParentUniqueId = e.ParentUniqueId, BomArticleId = articleId,
            GLN = e.GLN, ArticleNumber = e.ArticleNumber, GTIN = e.GTIN, FamilyCategory = e.FamilyCategory, FamilyName = e.FamilyName,
            FamilyType = e.FamilyType, IsSpecial = e.IsSpecial, Manufacturer = e.Manufacturer, VersionGuid = e.VersionGuid,
            TypeVersionGuid = e.TypeVersionGuid, Length = e.Length, Description = e.Description, AssemblyInstanceUniqueId = e.AssemblyInstanceUniqueId,
            PosNr = e.PosNr, PosSub = e.PosSub, LengthTotal = e.LengthTotal, Size = e.Size, IsSystemFamily = e.IsSystemFamily, IfcGuid = e.IfcGuid,
            ActionType = data.ElementActions.TryGetValue(e.UniqueId, out var action) ? action : ActionType.NoAction,
            Comments = e.Comments, Restriction = e.Restriction, AirFlow = e.AirFlow
        };

        private static ArticleState State(BomArticleDto article)
            => article.IsSpecial ? ArticleState.Special : article.Unknown ? ArticleState.Unknown : ArticleState.Available;

        /// <summary>The articles of the stored elements that pass the filter (states, element or assembly instance ids, text,
        /// manufacturers; redundant elements only when asked), unpaged, with the counts per state.</summary>
        private BomArticleOverviewDto GetLatestArticles(ProjectData data, BomArticleFilterDto filter)
        {
            var elementIds = (filter.ElementsUniqueIds ?? []).ToHashSet();
            var instanceIds = (filter.AssemblyInstanceUniqueIds ?? []).ToHashSet();
            var elements = data.Elements.Values
                .Where(e => filter.IncludeRedundant || !data.RedundantElements.Contains(e.UniqueId))
                .Where(e => elementIds.Count == 0 || elementIds.Contains(e.UniqueId))
                .Where(e => instanceIds.Count == 0 || (e.AssemblyInstanceUniqueId != null && instanceIds.Contains(e.AssemblyInstanceUniqueId)));
            var articles = GetArticles(data, elements)
                .Where(a => string.IsNullOrEmpty(filter.FilterText) || new[] { a.ArticleNumber, a.GTIN, a.Description, a.FamilyName, a.FamilyType, a.Manufacturer }
                    .Any(text => text?.IndexOf(filter.FilterText, StringComparison.OrdinalIgnoreCase) >= 0))
                .Where(a => filter.Manufacturers?.Any() != true || filter.Manufacturers.Contains(a.Manufacturer))
                .ToList();
            var counted = articles;
            if (filter.ArticleStates?.Any() == true)
            {
                articles = articles.Where(a => filter.ArticleStates.Contains(State(a))).ToList();
            }
            return new BomArticleOverviewDto
            {
                Articles = articles,
                Manufacturers = counted.Select(a => a.Manufacturer).Where(m => m != null).Distinct().ToList(),
                AvailableCount = counted.Count(a => State(a) == ArticleState.Available),
                UnknownCount = counted.Count(a => State(a) == ArticleState.Unknown),
                SpecialCount = counted.Count(a => State(a) == ArticleState.Special)
            };
        }

        // --- IBomScheduleApi, IBomQuickScanApi

        private int AddSchedule(ProjectData data, BomScheduleDto schedule, UserDto user)
        {
            schedule.Id = ++_lastId;
            schedule.Date = schedule.Date == default ? DateTime.UtcNow : schedule.Date;
            schedule.User = user;
            data.Schedules.Add(schedule);
            return schedule.Id;
        }

        /// <summary>Stored with the project's guid; its id is its number in the project's list.</summary>
        private static int AddQuickScan(ProjectData data, BomQuickScanDto quickScan)
        {
            quickScan.ProjectGuid = data.Project.ProjectGuid;
            data.QuickScans.Add(quickScan);
            return data.QuickScans.Count;
        }

        // --- IBimContentApi

        private BimContentData BimContent(int id)
            => _bimContents.TryGetValue(id, out var data) ? data : throw new HttpError(404, $"BIM content {id} not found");

        private BimContentDto GetBimContent(int id, bool includeImage, bool includeCharacteristics, bool includeContentsByArticle)
        {
            var content = BimContent(id).Content;
            var reply = JsonSerializer.Deserialize<BimContentDto>(JsonSerializer.Serialize(content, Json), Json)!;
            reply.Image = includeImage ? content.Image : null;
            reply.Characteristics = includeCharacteristics ? content.Characteristics : null;
            reply.BimContentsByArticle = includeContentsByArticle
                ? _bimContents.Values.Select(c => c.Content).Where(c => c.Id != id && c.ArticleNumber != null && c.ArticleNumber == content.ArticleNumber).ToList()
                : null;
            return reply;
        }
    }
}
