// Stand-in for the Bridania web API (not the real server): the in-memory data it answers from, and the public methods
// a test or the program uses to put data in (users, projects, catalogue articles, BIM contents, tag/schedule files, ...).
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Api.StandIn
{
    /// <summary>What the stand-in keeps for one BOM project; tests read it to check what the add-in sent.</summary>
    public sealed class ProjectData
    {
        public BomProjectDto Project { get; set; } = new();
        public Dictionary<string, ElementDto> Elements { get; } = new();
        public HashSet<string> RedundantElements { get; } = new();
        public Dictionary<string, ActionType> ElementActions { get; } = new();
        public Dictionary<string, AssemblyTypeDto> AssemblyTypes { get; } = new();
        public Dictionary<string, DocumentDto> AssemblyDocuments { get; } = new();
        public Dictionary<string, List<AssemblyActionDto>> AssemblyActions { get; } = new();
        public List<AssemblyTemplateDto> AssemblyTemplates { get; } = new();
        public List<BomScheduleDto> Schedules { get; } = new();
        public List<BomQuickScanDto> QuickScans { get; } = new();
        public List<BomScanPerformanceLogDto> PerformanceLogs { get; } = new();
        internal Dictionary<string, int> ArticleIds { get; } = new();
    }

    public sealed partial class BridaniaApiServer
    {
        private sealed class BimContentData
        {
            public BimContentDto Content = new();
            public Dictionary<DocumentType, DocumentDto> Documents = new();
        }

        private readonly Dictionary<string, UserDto> _users = new();
        private readonly Dictionary<Guid, ProjectData> _projects = new();
        private readonly List<BomArticleDto> _catalog = new();
        private readonly List<DefaultParameterDto> _defaultParameters = new();
        private readonly HashSet<string> _ignoredFamilyNames = new();
        private readonly HashSet<string> _familyTypesWithInsulation = new();
        private readonly Dictionary<int, BimContentData> _bimContents = new();
        private readonly Dictionary<int, BimTagAndScheduleDto> _tagsAndSchedules = new();
        private int _lastId;

        /// <summary>Plug-in versions for CheckVersion: below the minimum must upgrade, below the latest may upgrade.</summary>
        public string? MinimumPluginVersion { get; set; }
        public string? LatestPluginVersion { get; set; }
        public string? DownloadUrl { get; set; }

        /// <summary>Issues a token for a new user (or the token given) and returns the user as IAccountApi answers him.</summary>
        public UserDto AddUser(string userLabel, string? token = null)
            => Locked(() => _users[token ??= Guid.NewGuid().ToString("N")] = new UserDto { Id = ++_lastId, UserLabel = userLabel, Token = token });

        /// <summary>Adds a project; the returned dto is the stored one (set more fields on it if needed).</summary>
        public BomProjectDto AddProject(Guid projectGuid, string projectName, BomProjectStatus status = BomProjectStatus.Active)
            => Locked(() => (_projects[projectGuid] = new ProjectData { Project = new BomProjectDto { Id = ++_lastId, ProjectGuid = projectGuid, ProjectName = projectName, Status = status } }).Project);

        public ProjectData GetProject(Guid projectGuid) => Locked(() => _projects[projectGuid]);

        /// <summary>A catalogue article: elements with its GTIN or article number are "known" and take its product data.</summary>
        public BomArticleDto AddArticle(BomArticleDto article) => Locked(() => { article.Id = ++_lastId; _catalog.Add(article); return article; });

        /// <summary>A search parameter for ScanModelProcess; a parameter name already listed is left as it is (names are unique).</summary>
        public void AddDefaultParameter(string typeName, string parameterName, int rank)
            => Locked(() => { if (_defaultParameters.Exists(p => p.ParameterName.Equals(parameterName, StringComparison.OrdinalIgnoreCase))) return 0; _defaultParameters.Add(new DefaultParameterDto { Id = ++_lastId, TypeName = typeName, ParameterName = parameterName, Rank = rank }); return 0; });

        public void AddIgnoredFamily(string familyName) => Locked(() => _ignoredFamilyNames.Add(familyName));

        public void AddFamilyTypeWithInsulation(string familyTypeName) => Locked(() => _familyTypesWithInsulation.Add(familyTypeName));

        public AssemblyTemplateDto AddAssemblyTemplate(Guid projectGuid, AssemblyTemplateDto template)
            => Locked(() => { template.Id = ++_lastId; template.ProjectGuid = projectGuid; _projects[projectGuid].AssemblyTemplates.Add(template); return template; });

        /// <summary>A BIM content (the stored dto: change its ChangeDate to publish a new version) with its RFA bytes.</summary>
        public BimContentDto AddBimContent(BimContentDto content, byte[]? rfa = null)
            => Locked(() =>
            {
                content.Id = content.Id == 0 ? ++_lastId : content.Id;
                var data = new BimContentData { Content = content };
                if (rfa != null)
                {
                    data.Documents[DocumentType.Rfa] = new DocumentDto { FileName = content.RfaFileName ?? $"{content.ProductName}.rfa", DocumentType = DocumentType.Rfa, Content = rfa };
                }
                _bimContents[content.Id] = data;
                return content;
            });

        public BimTagAndScheduleDto AddTagAndSchedule(BimTagAndScheduleDto tagAndSchedule)
            => Locked(() => { tagAndSchedule.Id = tagAndSchedule.Id == 0 ? ++_lastId : tagAndSchedule.Id; _tagsAndSchedules[tagAndSchedule.Id] = tagAndSchedule; return tagAndSchedule; });

        private T Locked<T>(Func<T> action)
        {
            lock (_gate)
            {
                return action();
            }
        }
    }
}
