// Stand-in for Autodesk Revit API (not Revit): in-memory elements (Element and the Revit subclasses the add-in names,
// with Revit's hierarchy), groups, assemblies, views, MEP curves, types, segments and routing preferences, for running the add-in without Revit.
// Public members beyond reference/revit-api-usage.txt, for hosts and tests to make model content (then Document.Add them):
//   constructors: Family(), FamilySymbol(Family), FamilyInstance(MEPModel, FamilyInstance superComponent), MEPModel(),
//   MechanicalFitting(), Level(), View(ViewType, bool isTemplate), ViewPlan(bool isTemplate), ViewSheet(),
//   ViewFamilyType(ViewFamily), Group(ICollection<ElementId> memberIds), GroupType(), MEPCurve(), Pipe(ElementId pipeSegmentId),
//   PipeType(), FlexPipeType(), DuctType(ConnectorProfileType), FlexDuctType(ConnectorProfileType), PipeInsulationType(),
//   DuctInsulationType(), InsulationLiningBase(ElementId hostElementId);
//   Element.AddParameter(name, storageType, value, builtInParameter, isReadOnly) (see Parameters.cs);
//   Connector.ConnectTo(Connector) (a Revit member) to join two connectors (MEPCurves and MEPModels have two connectors each).
// Also declared for the project's ElementHelper.GetLogicalOrFilter, as in Revit:
//   FlexPipe(), PipeInsulation(ElementId host) (Plumbing); Duct(), FlexDuct(), DuctInsulation(ElementId host) (Mechanical).
// Default categories when Document.Add is given none: Level, Group/GroupType, AssemblyInstance/AssemblyType, ViewSheet,
// Pipe/FlexPipe/Duct/FlexDuct and their types (their curve category), insulations and insulation types.
// Element.IsHidden(view) is always false. MEPCurve.Diameter/Width/Height read the RBS_* (or FLEX_PIPE_DIAM_PARAM) parameters.
// MEPConnectorInfo.GetAssociateFamilyParameterId returns InvalidElementId (no family-parameter associations are modelled).
// Added for the new helpers (AssemblyHelper, ScheduleHelper; Revit's members): AssemblyInstance.AddMemberIds/RemoveMemberIds
// (members then report the assembly's AssemblyInstanceId; adding an element already in an assembly, removing a non-member
// or removing every member throws, as in Revit), View3D, ViewSection, View.AssociatedAssemblyInstanceId, View.Scale
// (new views 1:100), View.Get/SetNonControlledTemplateParameterIds, ViewSheet.GetAllPlacedViews (the views of the
// Viewports on the sheet; as in Revit, not the schedules its ScheduleSheetInstances place), AssemblyViewUtils.Create3DOrthographic/CreateDetailSection/
// CreatePartList/CreateSheet (views associated to the assembly, named "3D Ortho", "Elevation Top", "Part List", "Sheet",
// numbered within the assembly when taken; a sheet given a title block type gets an instance of it), Viewport.Create
// (one sheet per view; not schedules, templates or sheets), IndependentTag.Create (a tag owned by the view, referencing
// the element; no tag types are modelled) and SharedParameterElement.Lookup. Views, viewports, tags and schedule
// instances have an owner view (Revit's OwnerViewId, internal here): see Collector.cs for what a view shows.
// AssemblyInstance.Create gives a new assembly equal to an existing one (same naming category and members by class,
// category, type and curve length; placement not compared, so mirrored copies are equal) that one's type, as Revit does.
using System.Collections;

namespace Autodesk.Revit.DB
{
    public partial class Element : IDisposable
    {
        internal Document doc;
        internal ElementId id = ElementId.InvalidElementId;
        internal string uniqueId = string.Empty;
        internal Guid versionGuid;
        internal string name = string.Empty;
        internal Category category;
        internal ElementId typeId = ElementId.InvalidElementId;
        internal ElementId levelId = ElementId.InvalidElementId;
        internal ElementId groupId = ElementId.InvalidElementId;
        internal ElementId assemblyInstanceId = ElementId.InvalidElementId;
        internal ElementId ownerViewId = ElementId.InvalidElementId;
        internal Location location;
        internal List<Parameter> ownParameters = new();
        internal Dictionary<Guid, Parameter> boundParameters = new();

        public Document Document => doc;
        public ElementId Id => id;
        public string UniqueId => uniqueId;
        public Guid VersionGuid => versionGuid;
        public Category Category => category;
        public ElementId GroupId => groupId;
        public ElementId AssemblyInstanceId => assemblyInstanceId;
        public Location Location => location;

        public virtual string Name
        {
            get => name;
            set { var old = name; Change(() => name = value ?? string.Empty, () => name = old); }
        }

        public ElementId GetTypeId() => typeId;
        public bool IsHidden(View view) => false;
        /// <summary>
        /// Disposing does nothing in this stub, which holds no native object. Revit's Dispose
        /// releases the element's native object.
        /// </summary>
        public void Dispose() { }

        internal virtual BuiltInCategory? DefaultCategory => null;

        // Deleted with the element of that id (see Document.Delete).
        internal virtual bool DependsOn(ElementId elementId) => ownerViewId == elementId;

        // A model change: journaled against this element (needs a transaction when the element is in a document).
        internal void Change(Action apply, Action undo)
        {
            doc?.Modified(this, undo);
            apply();
        }

        // Copy for ElementType.Duplicate: own parameters copied, bound parameter values dropped.
        internal virtual Element CloneForDuplicate()
        {
            var copy = (Element)MemberwiseClone();
            copy.doc = null;
            copy.ownParameters = ownParameters.Select(p => p.CopyFor(copy)).ToList();
            copy.boundParameters = new Dictionary<Guid, Parameter>();
            return copy;
        }
    }

    public class ElementType : Element
    {
        public virtual string FamilyName => string.Empty;

        public ElementType Duplicate(string name)
        {
            if (doc == null) { throw new InvalidOperationException("The type is not in a document."); }
            if (doc.Elements.Any(e => e.GetType() == GetType() && e.Name == name))
            {
                throw new ArgumentException($"The name '{name}' is already in use.", nameof(name));
            }
            var copy = (ElementType)CloneForDuplicate();
            copy.name = name;
            return doc.Create(copy, (BuiltInCategory?)(category?.Id.Value), typeId);
        }
    }

    public class Family : Element { }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Family family) => Family = family;
        public Family Family { get; }
        public override string FamilyName => Family?.Name ?? string.Empty;
    }

    public class Instance : Element { }

    public class FamilyInstance : Instance
    {
        internal readonly FamilyInstance superComponent;

        public FamilyInstance(MEPModel mepModel = null, FamilyInstance superComponent = null)
        {
            MEPModel = mepModel;
            if (mepModel != null) { mepModel.Owner = this; }
            this.superComponent = superComponent;
        }

        public FamilySymbol Symbol => doc?.GetElement(typeId) as FamilySymbol;
        public MEPModel MEPModel { get; }
        public Element SuperComponent => superComponent;

        public ICollection<ElementId> GetSubComponentIds() => doc == null
            ? new List<ElementId>()
            : doc.Elements.OfType<FamilyInstance>().Where(e => e.superComponent == this).Select(e => e.Id).ToList();
    }

    public class MEPModel : APIObject
    {
        private ConnectorManager connectorManager;
        internal Element Owner;
        public MEPModel() { }
        public ConnectorManager ConnectorManager => connectorManager ??= new ConnectorManager(Owner);
    }

    public class ConnectorManager : APIObject
    {
        internal ConnectorManager(Element owner) => Connectors = new ConnectorSet(new[] { new Connector(owner), new Connector(owner) });
        public ConnectorSet Connectors { get; }
    }

    public class ConnectorSet : APIObject, IEnumerable
    {
        internal readonly List<Connector> Items;
        internal ConnectorSet(IEnumerable<Connector> connectors) => Items = connectors.ToList();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class Connector : APIObject
    {
        private readonly List<Connector> refs = new();
        internal Connector(Element owner) => Owner = owner;

        public Element Owner { get; }
        public ConnectorSet AllRefs => new ConnectorSet(refs);
        public MEPConnectorInfo GetMEPConnectorInfo() => new MEPConnectorInfo();

        /// <summary>
        /// Unlike Revit, this stub does not journal the link and needs no transaction. The link is
        /// made at once, and undoing the transaction leaves it in place. A null connector, the
        /// connector itself or an existing link is ignored silently here, whereas Revit throws
        /// ArgumentNullException for a null argument.
        /// </summary>
        public void ConnectTo(Connector other)
        {
            if (other == null || other == this || refs.Contains(other)) { return; }
            refs.Add(other);
            other.refs.Add(this);
        }
    }

    public class MEPConnectorInfo : IDisposable
    {
        internal MEPConnectorInfo() { }
        public ElementId GetAssociateFamilyParameterId(ElementId parameterId) => ElementId.InvalidElementId;
        public void Dispose() { }
    }

    public class MEPCurve : Element
    {
        private ConnectorManager connectorManager;
        public MEPCurve() { }

        public ConnectorManager ConnectorManager => connectorManager ??= new ConnectorManager(this);

        public double Diameter => Read(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM, BuiltInParameter.RBS_CURVE_DIAMETER_PARAM, BuiltInParameter.FLEX_PIPE_DIAM_PARAM);
        public double Width => Read(BuiltInParameter.RBS_CURVE_WIDTH_PARAM);
        public double Height => Read(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM);

        private double Read(params BuiltInParameter[] parameters) =>
            parameters.Select(p => get_Parameter(p)).FirstOrDefault(p => p != null)?.AsDouble() ?? 0.0;

        internal override Element CloneForDuplicate()
        {
            var copy = (MEPCurve)base.CloneForDuplicate();
            copy.connectorManager = null;
            return copy;
        }
    }

    public class MEPCurveType : ElementType
    {
        private RoutingPreferenceManager routingPreferenceManager;
        internal ConnectorProfileType shape = ConnectorProfileType.Round;

        public RoutingPreferenceManager RoutingPreferenceManager => routingPreferenceManager ??= new RoutingPreferenceManager(this);
        public ConnectorProfileType Shape => shape;

        internal override Element CloneForDuplicate()
        {
            var copy = (MEPCurveType)base.CloneForDuplicate();
            copy.routingPreferenceManager = routingPreferenceManager?.CopyFor(copy);
            return copy;
        }
    }

    public class RoutingPreferenceManager : IDisposable
    {
        private readonly MEPCurveType owner;
        private Dictionary<RoutingPreferenceRuleGroupType, List<RoutingPreferenceRule>> rules = new();
        private PreferredJunctionType preferredJunctionType = PreferredJunctionType.Tee;

        internal RoutingPreferenceManager(MEPCurveType owner) => this.owner = owner;

        public PreferredJunctionType PreferredJunctionType
        {
            get => preferredJunctionType;
            set { var old = preferredJunctionType; owner.Change(() => preferredJunctionType = value, () => preferredJunctionType = old); }
        }

        private List<RoutingPreferenceRule> Rules(RoutingPreferenceRuleGroupType group) =>
            rules.TryGetValue(group, out var list) ? list : rules[group] = new List<RoutingPreferenceRule>();

        public int GetNumberOfRules(RoutingPreferenceRuleGroupType groupType) => Rules(groupType).Count;

        public RoutingPreferenceRule GetRule(RoutingPreferenceRuleGroupType groupType, int index)
        {
            var list = Rules(groupType);
            if (index < 0 || index >= list.Count) { throw new ArgumentOutOfRangeException(nameof(index), "The index is out of range."); }
            return list[index];
        }

        public void AddRule(RoutingPreferenceRuleGroupType groupType, RoutingPreferenceRule rule)
        {
            var list = Rules(groupType);
            owner.Change(() => list.Add(rule), () => list.Remove(rule));
        }

        public void RemoveRule(RoutingPreferenceRuleGroupType groupType, int index)
        {
            var list = Rules(groupType);
            var rule = GetRule(groupType, index);
            owner.Change(() => list.RemoveAt(index), () => list.Insert(index, rule));
        }

        internal RoutingPreferenceManager CopyFor(MEPCurveType newOwner) => new(newOwner)
        {
            rules = rules.ToDictionary(kv => kv.Key, kv => kv.Value.ToList()),
            preferredJunctionType = preferredJunctionType,
        };

        public void Dispose() { }
    }

    public class RoutingPreferenceRule : IDisposable
    {
        public RoutingPreferenceRule(ElementId partId, string description) { PartId = partId; Description = description; }
        /// <summary>
        /// PartId is internal in this stub, so add-in code cannot read a rule's part. Revit exposes
        /// it publicly as MEPPartId.
        /// </summary>
        internal ElementId PartId { get; }
        public string Description { get; }
        public void Dispose() { }
    }

    public class MEPSize : IDisposable
    {
        /// <summary>
        /// The usedInSizeLists and usedInSizing arguments are dropped. Unlike Revit's MEPSize, this
        /// stub has no UsedInSizeLists or UsedInSizing properties to read them back.
        /// </summary>
        public MEPSize(double nominalDiameter, double innerDiameter, double outerDiameter, bool usedInSizeLists, bool usedInSizing)
        {
            NominalDiameter = nominalDiameter; InnerDiameter = innerDiameter; OuterDiameter = outerDiameter;
        }

        public double NominalDiameter { get; }
        public double InnerDiameter { get; }
        public double OuterDiameter { get; }
        public void Dispose() { }
    }

    public class Segment : ElementType
    {
        internal List<MEPSize> sizes = new();

        public ICollection<MEPSize> GetSizes() => sizes.ToList();

        public void AddSize(MEPSize size)
        {
            if (sizes.Any(s => s.NominalDiameter == size.NominalDiameter))
            {
                throw new ArgumentException("A size with this nominal diameter already exists.", nameof(size));
            }
            Change(() => sizes.Add(size), () => sizes.Remove(size));
        }

        public void RemoveSize(double nominalDiameter)
        {
            var size = sizes.FirstOrDefault(s => s.NominalDiameter == nominalDiameter);
            if (size == null) { return; }
            var index = sizes.IndexOf(size);
            Change(() => sizes.Remove(size), () => sizes.Insert(index, size));
        }

        internal override Element CloneForDuplicate()
        {
            var copy = (Segment)base.CloneForDuplicate();
            copy.sizes = sizes.ToList();
            return copy;
        }
    }

    public class InsulationLiningBase : Element
    {
        public InsulationLiningBase(ElementId hostElementId) => HostElementId = hostElementId ?? ElementId.InvalidElementId;
        public ElementId HostElementId { get; }
    }

    public class Material : Element
    {
        internal Material() { }

        public static ElementId Create(Document document, string name)
        {
            if (document.Elements.OfType<Material>().Any(m => m.Name == name))
            {
                throw new ArgumentException($"The material name '{name}' is already in use.", nameof(name));
            }
            return document.Create(new Material { name = name }).Id;
        }
    }

    public class Level : Element
    {
        public Level() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_Levels;
    }

    public class ProjectInfo : Element
    {
        internal ProjectInfo() => name = "Project Information";
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_ProjectInformation;
    }

    public class View : Element
    {
        internal ViewType viewType;
        internal bool isTemplate;
        private ElementId viewTemplateId = ElementId.InvalidElementId;
        internal ElementId associatedAssemblyInstanceId = ElementId.InvalidElementId;
        private int scale = 100;
        private List<ElementId> nonControlledTemplateParameterIds = new();

        public View(ViewType viewType, bool isTemplate = false) { this.viewType = viewType; this.isTemplate = isTemplate; }

        public bool IsTemplate => isTemplate;
        public ViewType ViewType => viewType;
        public ElementId AssociatedAssemblyInstanceId => associatedAssemblyInstanceId;

        public int Scale
        {
            get => scale;
            set
            {
                if (value < 1 || value > 24000) { throw new ArgumentOutOfRangeException(nameof(value), "The scale must be between 1 and 24000."); }
                var old = scale;
                Change(() => scale = value, () => scale = old);
            }
        }

        public ICollection<ElementId> GetNonControlledTemplateParameterIds() => nonControlledTemplateParameterIds.ToList();

        public void SetNonControlledTemplateParameterIds(ICollection<ElementId> newSet)
        {
            var old = nonControlledTemplateParameterIds;
            Change(() => nonControlledTemplateParameterIds = newSet.Distinct().ToList(), () => nonControlledTemplateParameterIds = old);
        }

        public ElementId ViewTemplateId
        {
            get => viewTemplateId;
            set { var old = viewTemplateId; Change(() => viewTemplateId = value ?? ElementId.InvalidElementId, () => viewTemplateId = old); }
        }
    }

    public class ViewPlan : View
    {
        public ViewPlan(bool isTemplate = false) : base(ViewType.FloorPlan, isTemplate) { }

        public Level GenLevel => doc?.GetElement(levelId) as Level;

        // Revit names a new plan after its level ("Level 1", then "Level 1(1)", ...).
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            if (document.GetElement(viewFamilyTypeId) is not ViewFamilyType { ViewFamily: ViewFamily.FloorPlan })
            {
                throw new ArgumentException("The view family type is not a floor plan view family type.", nameof(viewFamilyTypeId));
            }
            if (document.GetElement(levelId) is not Level level)
            {
                throw new ArgumentException("The level does not exist in the document.", nameof(levelId));
            }
            var viewName = level.Name;
            for (var n = 1; document.Elements.OfType<View>().Any(v => v.Name == viewName); n++) { viewName = $"{level.Name}({n})"; }
            var plan = new ViewPlan { name = viewName, levelId = levelId };
            return document.Create(plan, typeId: viewFamilyTypeId);
        }
    }

    public class ViewSheet : View
    {
        public ViewSheet() : base((ViewType)6) { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_Sheets;

        public ISet<ElementId> GetAllPlacedViews() => new HashSet<ElementId>(doc == null ? new List<ElementId>() : doc.Elements
            .Where(e => e.ownerViewId == Id).Select(e => e switch { Viewport v => v.viewId, _ => null })
            .OfType<ElementId>());
    }

    public class View3D : View
    {
        internal View3D() : base(ViewType.ThreeD) { }
    }

    public class ViewSection : View
    {
        internal ViewSection() : base(ViewType.Section) { }
    }

    public static class AssemblyViewUtils
    {
        public static View3D Create3DOrthographic(Document document, ElementId assemblyInstanceId) =>
            Create(document, assemblyInstanceId, new View3D(), "3D Ortho");

        public static ViewSection CreateDetailSection(Document document, ElementId assemblyInstanceId, AssemblyDetailViewOrientation direction) =>
            Create(document, assemblyInstanceId, new ViewSection(), direction == AssemblyDetailViewOrientation.ElevationTop ? "Elevation Top" : direction.ToString());

        public static ViewSchedule CreatePartList(Document document, ElementId assemblyInstanceId) =>
            Create(document, assemblyInstanceId, new ViewSchedule(ElementId.InvalidElementId), "Part List");

        public static ViewSheet CreateSheet(Document document, ElementId assemblyInstanceId, ElementId titleBlockId)
        {
            var titleBlock = document.GetElement(titleBlockId);
            if (titleBlockId != ElementId.InvalidElementId && (titleBlock is not FamilySymbol || titleBlock.Category?.Id.Value != (long)BuiltInCategory.OST_TitleBlocks))
            {
                throw new ArgumentException("The element is not a title block type.", nameof(titleBlockId));
            }
            var sheet = Create(document, assemblyInstanceId, new ViewSheet(), "Sheet");
            if (titleBlock != null) { document.Create(new FamilyInstance { ownerViewId = sheet.Id }, BuiltInCategory.OST_TitleBlocks, titleBlockId); }
            return sheet;
        }

        private static T Create<T>(Document document, ElementId assemblyInstanceId, T view, string name) where T : View
        {
            if (document.GetElement(assemblyInstanceId) is not AssemblyInstance assembly || !assembly.AllowsAssemblyViewCreation())
            {
                throw new ArgumentException("The element is not an assembly instance that allows views.", nameof(assemblyInstanceId));
            }
            view.associatedAssemblyInstanceId = assemblyInstanceId;
            view.name = name;
            for (var n = 1; document.Elements.OfType<View>().Any(v => v.associatedAssemblyInstanceId == assemblyInstanceId && v.Name == view.name); n++)
            {
                view.name = $"{name} {n}";
            }
            return document.Create(view);
        }
    }

    // A view placed on a sheet (owned by the sheet).
    public class Viewport : Element
    {
        internal ElementId viewId;
        internal XYZ boxCenter;
        internal Viewport() { }

        internal override bool DependsOn(ElementId elementId) => base.DependsOn(elementId) || viewId == elementId;

        public static Viewport Create(Document document, ElementId viewSheetId, ElementId viewId, XYZ point)
        {
            if (document.GetElement(viewSheetId) is not ViewSheet) { throw new ArgumentException("The element is not a sheet.", nameof(viewSheetId)); }
            if (document.GetElement(viewId) is not View view || view.IsTemplate || view is ViewSheet or ViewSchedule
                || document.Elements.OfType<Viewport>().Any(v => v.viewId == viewId))
            {
                throw new ArgumentException("The view cannot be added to the sheet (already placed, a template, sheet or schedule).", nameof(viewId));
            }
            return document.Create(new Viewport { viewId = viewId, ownerViewId = viewSheetId, boxCenter = point });
        }
    }

    public class IndependentTag : Element
    {
        internal ElementId taggedElementId;
        internal XYZ tagHeadPosition;
        internal IndependentTag() { }

        internal override bool DependsOn(ElementId elementId) => base.DependsOn(elementId) || taggedElementId == elementId;

        /// <summary>
        /// The addLeader, tagMode and tagOrientation arguments are ignored here, whereas Revit
        /// applies them to the tag it creates. Only the owner view, the tagged element and the head
        /// position are kept.
        /// </summary>
        public static IndependentTag Create(Document document, ElementId ownerViewId, Reference referenceToTag, bool addLeader,
            TagMode tagMode, TagOrientation tagOrientation, XYZ pnt)
        {
            if (document.GetElement(ownerViewId) is not View { IsTemplate: false }) { throw new ArgumentException("The element is not a view.", nameof(ownerViewId)); }
            if (document.GetElement(referenceToTag.ElementId) == null) { throw new ArgumentException("The referenced element does not exist.", nameof(referenceToTag)); }
            return document.Create(new IndependentTag { ownerViewId = ownerViewId, taggedElementId = referenceToTag.ElementId, tagHeadPosition = pnt });
        }
    }

    public class ViewFamilyType : ElementType
    {
        public ViewFamilyType(ViewFamily viewFamily) => ViewFamily = viewFamily;
        public ViewFamily ViewFamily { get; }
    }

    public class Group : Element
    {
        internal List<ElementId> memberIds;

        public Group(ICollection<ElementId> memberIds) => this.memberIds = memberIds?.ToList() ?? new List<ElementId>();

        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_IOSModelGroups;

        public GroupType GroupType => doc?.GetElement(typeId) as GroupType;

        // A group's name is its type's name, as in Revit.
        public override string Name
        {
            get => GroupType?.Name ?? base.Name;
            set { if (GroupType != null) { GroupType.Name = value; } else { base.Name = value; } }
        }

        public IList<ElementId> GetMemberIds() => memberIds.Where(m => doc?.GetElement(m) != null).ToList();

        public ICollection<ElementId> UngroupMembers()
        {
            if (doc == null) { throw new InvalidOperationException("The group is not in a document."); }
            doc.RequireTransaction();
            var members = GetMemberIds();
            foreach (var member in members.Select(doc.GetElement))
            {
                var old = member.groupId;
                member.Change(() => member.groupId = ElementId.InvalidElementId, () => member.groupId = old);
            }
            var keep = memberIds;
            memberIds = new List<ElementId>();
            doc.Delete(new List<ElementId> { Id });
            memberIds = keep;
            return members;
        }
    }

    public class GroupType : ElementType
    {
        public GroupType() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_IOSModelGroups;
        public override string FamilyName => "Model Group";
        public GroupSet Groups => new(doc == null ? new List<Group>() : doc.Elements.OfType<Group>().Where(g => g.typeId == Id).ToList());
    }

    public class GroupSet : APIObject, IEnumerable
    {
        private readonly List<Group> groups;
        internal GroupSet(List<Group> groups) => this.groups = groups;
        public int Size => groups.Count;
        public IEnumerator GetEnumerator() => groups.GetEnumerator();
    }

    public class AssemblyType : ElementType
    {
        internal AssemblyType() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_Assemblies;
        public override string FamilyName => "Assembly";
    }

    public class AssemblyInstance : Element
    {
        internal List<ElementId> memberIds = new();
        internal ElementId namingCategoryId = ElementId.InvalidElementId;

        internal AssemblyInstance() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_Assemblies;

        private AssemblyType Type => doc?.GetElement(typeId) as AssemblyType;

        public override string Name { get => AssemblyTypeName; set => AssemblyTypeName = value; }

        public string AssemblyTypeName
        {
            get => Type?.Name ?? name;
            set { if (Type != null) { Type.Name = value; } else { base.Name = value; } }
        }

        public bool AllowsAssemblyViewCreation() => true;

        public void AddMemberIds(ICollection<ElementId> memberIds)
        {
            var members = memberIds.Select(doc.GetElement).ToList();
            if (members.Any(m => m == null || m is ElementType or View || m.assemblyInstanceId != ElementId.InvalidElementId))
            {
                throw new ArgumentException("One or more elements cannot be added to the assembly (missing or already in an assembly).", nameof(memberIds));
            }
            SetMembers(this.memberIds.Concat(memberIds).Distinct().ToList(), members, Id);
        }

        public void RemoveMemberIds(ICollection<ElementId> memberIds)
        {
            if (memberIds.Any(m => !this.memberIds.Contains(m))) { throw new ArgumentException("One or more elements are not members of the assembly.", nameof(memberIds)); }
            if (this.memberIds.All(memberIds.Contains)) { throw new ArgumentException("Removing these members would leave the assembly empty.", nameof(memberIds)); }
            SetMembers(this.memberIds.Except(memberIds).ToList(), memberIds.Select(doc.GetElement).Where(m => m != null), ElementId.InvalidElementId);
        }

        private void SetMembers(List<ElementId> newMemberIds, IEnumerable<Element> changed, ElementId newAssemblyInstanceId)
        {
            var oldMemberIds = memberIds;
            Change(() => memberIds = newMemberIds, () => memberIds = oldMemberIds);
            foreach (var member in changed)
            {
                var old = member.assemblyInstanceId;
                member.Change(() => member.assemblyInstanceId = newAssemblyInstanceId, () => member.assemblyInstanceId = old);
            }
        }

        // Valid when the category is the category of one of the (existing) member elements.
        public static bool IsValidNamingCategory(Document document, ElementId namingCategory, ICollection<ElementId> assemblyMemberIds) =>
            assemblyMemberIds != null && assemblyMemberIds.Count > 0 &&
            assemblyMemberIds.All(id => document.GetElement(id) != null) &&
            assemblyMemberIds.Any(id => document.GetElement(id).Category?.Id == namingCategory);

        public static AssemblyInstance Create(Document document, ICollection<ElementId> assemblyMemberIds, ElementId namingCategoryId)
        {
            if (!IsValidNamingCategory(document, namingCategoryId, assemblyMemberIds))
            {
                throw new ArgumentException("The naming category is not valid for these members.", nameof(namingCategoryId));
            }
            // As in Revit, a new assembly equal to an existing one (see Signature) becomes an instance of its type.
            var signature = Signature(document, assemblyMemberIds, namingCategoryId);
            var typeId = document.Elements.OfType<AssemblyInstance>().FirstOrDefault(a => a.Type != null && Signature(document, a.memberIds, a.namingCategoryId) == signature)?.typeId;
            if (typeId == null)
            {
                var count = document.Elements.OfType<AssemblyType>().Count();
                string typeName;
                do { typeName = $"Assembly {++count:000}"; } while (document.Elements.OfType<AssemblyType>().Any(t => t.Name == typeName));
                typeId = document.Create(new AssemblyType { name = typeName }).Id;
            }
            var instance = document.Create(new AssemblyInstance { memberIds = assemblyMemberIds.ToList(), namingCategoryId = namingCategoryId }, typeId: typeId);
            foreach (var member in assemblyMemberIds.Select(document.GetElement))
            {
                var old = member.assemblyInstanceId;
                member.Change(() => member.assemblyInstanceId = instance.Id, () => member.assemblyInstanceId = old);
            }
            return instance;
        }

        // Equal assemblies: same naming category and the same members by class, category, type and curve length; where
        // the members stand is not compared, so moved, rotated and mirrored copies are equal.
        private static string Signature(Document document, IEnumerable<ElementId> memberIds, ElementId namingCategoryId) =>
            namingCategoryId.Value + ":" + string.Join(";", memberIds.Select(document.GetElement).Where(m => m != null)
                .Select(m => $"{m.GetType().Name}|{m.category?.Id.Value}|{m.typeId.Value}|" +
                    (m.location is LocationCurve c ? Length(c.Curve.Evaluate(0, true), c.Curve.Evaluate(1, true)).ToString("F6") : ""))
                .OrderBy(x => x, StringComparer.Ordinal));

        private static double Length(XYZ a, XYZ b) => Math.Sqrt(Math.Pow(b.X - a.X, 2) + Math.Pow(b.Y - a.Y, 2) + Math.Pow(b.Z - a.Z, 2));
    }

    public class ParameterElement : Element
    {
        internal InternalDefinition definition;
        internal ParameterElement() { }
        public InternalDefinition GetDefinition() => definition;
    }

    public class SharedParameterElement : ParameterElement
    {
        internal bool hideWhenNoValue;
        internal SharedParameterElement() { }
        public bool ShouldHideWhenNoValue() => hideWhenNoValue;

        public static SharedParameterElement Lookup(Document document, Guid guid) =>
            document.Elements.OfType<SharedParameterElement>().FirstOrDefault(p => p.definition?.SharedGuid == guid);
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public class Pipe : MEPCurve
    {
        private readonly ElementId pipeSegmentId;
        public Pipe(ElementId pipeSegmentId = null) => this.pipeSegmentId = pipeSegmentId ?? ElementId.InvalidElementId;
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_PipeCurves;
        public PipeSegment PipeSegment => doc?.GetElement(pipeSegmentId) as PipeSegment;
    }

    public class FlexPipe : MEPCurve
    {
        public FlexPipe() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_FlexPipeCurves;
    }

    public class PipeInsulation : InsulationLiningBase
    {
        public PipeInsulation(ElementId hostElementId) : base(hostElementId) { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_PipeInsulations;
    }

    public class PipeType : MEPCurveType
    {
        public PipeType() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_PipeCurves;
        public override string FamilyName => "Pipe Types";
    }

    public class FlexPipeType : MEPCurveType
    {
        public FlexPipeType() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_FlexPipeCurves;
        public override string FamilyName => "Flexible Pipe Types";
    }

    public class PipeInsulationType : ElementType
    {
        public PipeInsulationType() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_PipeInsulations;
        public override string FamilyName => "Pipe Insulation";
    }

    public class PipeScheduleType : ElementType
    {
        internal PipeScheduleType() { }

        public static PipeScheduleType Create(Document document, string name)
        {
            if (document.Elements.OfType<PipeScheduleType>().Any(t => t.Name == name))
            {
                throw new ArgumentException($"The name '{name}' is already in use.", nameof(name));
            }
            return document.Create(new PipeScheduleType { name = name });
        }
    }

    // Revit names a segment "<material> - <schedule type>".
    public class PipeSegment : Segment
    {
        internal PipeSegment() { }

        public static PipeSegment Create(Document document, ElementId materialId, ElementId scheduleId, ICollection<MEPSize> sizes)
        {
            var material = document.GetElement(materialId) as Material ?? throw new ArgumentException("The material does not exist.", nameof(materialId));
            var schedule = document.GetElement(scheduleId) as PipeScheduleType ?? throw new ArgumentException("The schedule type does not exist.", nameof(scheduleId));
            if (sizes == null || sizes.Count == 0) { throw new ArgumentException("At least one size is needed.", nameof(sizes)); }
            var segment = new PipeSegment { name = $"{material.Name} - {schedule.Name}", sizes = sizes.ToList() };
            return document.Create(segment);
        }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Duct : MEPCurve
    {
        public Duct() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_DuctCurves;
    }

    public class FlexDuct : MEPCurve
    {
        public FlexDuct() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_FlexDuctCurves;
    }

    public class DuctInsulation : InsulationLiningBase
    {
        public DuctInsulation(ElementId hostElementId) : base(hostElementId) { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_DuctInsulations;
    }

    public class DuctType : MEPCurveType
    {
        public DuctType(ConnectorProfileType shape = ConnectorProfileType.Round) => this.shape = shape;
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_DuctCurves;
        public override string FamilyName => Shape switch
        {
            ConnectorProfileType.Rectangular => "Rectangular Duct",
            ConnectorProfileType.Oval => "Oval Duct",
            _ => "Round Duct",
        };
    }

    public class FlexDuctType : MEPCurveType
    {
        public FlexDuctType(ConnectorProfileType shape = ConnectorProfileType.Round) => this.shape = shape;
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_FlexDuctCurves;
        public override string FamilyName => Shape == ConnectorProfileType.Rectangular ? "Flex Duct Rectangular" : "Flex Duct Round";
    }

    public class DuctInsulationType : ElementType
    {
        public DuctInsulationType() { }
        internal override BuiltInCategory? DefaultCategory => BuiltInCategory.OST_DuctInsulations;
        public override string FamilyName => "Duct Insulation";
    }

    public class MechanicalFitting : MEPModel
    {
        public MechanicalFitting() { }
    }
}
