/*
 * Static helpers that read and change assemblies in a Revit document for the add-in's assembly
 * pages. They list instances and types, create an assembly from BOM articles' elements, and build
 * its views and sheets from a template fetched from the API. They also edit members and names, tag
 * elements, and count the joints and cuttings of one prefab. Model changes go through
 * doc.ExecuteWithinTransaction. CreateAssemblyView finds the assembly by the type name that
 * CreateAssembly set. CreateAssembly, CreateAssemblyView and CountAssemblyAction catch exceptions,
 * track them and return an error ResultStatus; MoveElementToOtherAssembly returns false instead.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.DB;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Bridania.Revit.Utility;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class AssemblyHelper
{
    // Revit's standard drawing scales, offered for the assembly sheets (Revit has no API listing them).
    private static readonly List<string> Scales = ["1:1", "1:2", "1:5", "1:10", "1:20", "1:25", "1:50", "1:100", "1:200"];

    internal static List<AssemblyInstance> GetAllAssemblyInstances(Document doc) =>
        new FilteredElementCollector(doc).OfClass(typeof(AssemblyInstance)).Cast<AssemblyInstance>().ToList();

    internal static List<AssemblyType> GetAllAssemblyTypes(Document doc) =>
        new FilteredElementCollector(doc).OfClass(typeof(AssemblyType)).Cast<AssemblyType>().ToList();

    /// <summary>
    /// Keeps the elements whose AssemblyInstanceId is one of the given instances' ids. The ids go
    /// into a HashSet so each element is checked in one lookup.
    /// </summary>
    internal static List<Element> GetElementsInAssembly(IEnumerable<Element> elements, List<AssemblyInstance> assemblyInstances)
    {
        var assemblyIds = assemblyInstances.Select(x => x.Id).ToHashSet();
        return elements.Where(e => assemblyIds.Contains(e.AssemblyInstanceId)).ToList();
    }

    /// <summary>
    /// Returns the first instance in collector order whose type name equals assemblyName, or null.
    /// Instances of one type share the name, so which one is returned depends on that order.
    /// </summary>
    internal static AssemblyInstance GetAssemblyInstance(Document doc, string assemblyName) =>
        GetAllAssemblyInstances(doc).FirstOrDefault(x => x.AssemblyTypeName == assemblyName);

    /// <summary>
    /// Returns the first non-template 3D view associated with the given assembly, or null when
    /// there is none.
    /// </summary>
    internal static View GetAssembly3dView(Document doc, AssemblyInstance assemblyInstance) =>
        new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>()
            .FirstOrDefault(v => !v.IsTemplate && v.AssociatedAssemblyInstanceId == assemblyInstance?.Id);

    /// <summary>
    /// The choices the document offers for an assembly template: title blocks, scales and the view templates
    /// of the 3D orthographic, detail section and part list views.
    /// </summary>
    internal static AssemblyTemplateDto GetDefaultAssemblyTemplate(Document doc) => new()
    {
        ProjectGuid = ParameterHelper.GetProjectGuidValue(doc),
        Name = "Default",
        SheetList = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_TitleBlocks).OfClass(typeof(FamilySymbol))
            .Select(x => x.Name).Distinct().OrderBy(x => x).ToList(),
        ScaleList = Scales,
        ViewTemplateList3DOrthographic = GetViewTemplateNames(doc, ViewType.ThreeD),
        ViewTemplateListDetailSection = GetViewTemplateNames(doc, ViewType.Section),
        ViewTemplateListPartList = GetViewTemplateNames(doc, ViewType.Schedule),
        ViewTemplateListSheet = []
    };

    /// <summary>
    /// Names of the view templates FloorPlanHelper lists for one view type. Used to fill the 3D,
    /// section and schedule lists of the default template.
    /// </summary>
    private static List<string> GetViewTemplateNames(Document doc, ViewType viewType) =>
        FloorPlanHelper.GetViewTemplateList(doc, [viewType]).Select(x => x.Name).ToList();

    /// <summary>
    /// Makes one assembly of the articles' elements, named after the assembly. Elements already in an assembly stay
    /// where they are and are reported; the naming category is the first element's.
    /// </summary>
    internal static ResultStatus CreateAssembly(Document doc, CreateAssemblyDto createAssembly, List<BomArticleDto> bomArticles)
    {
        try
        {
            // Unique ids listed by several articles are taken once. Ids no longer in the document
            // resolve to null and are dropped.
            var elements = bomArticles.SelectMany(x => x.GetElementUniqueIds()).Distinct()
                .Select(doc.GetElement).Where(x => x is not null).ToList();
            var elementsInAssembly = GetElementsInAssembly(elements, GetAllAssemblyInstances(doc));
            // Elements already in some assembly are left out here and only counted in the warning
            // below.
            var elementIds = elements.Except(elementsInAssembly).Select(x => x.Id).ToList();
            // Nothing is left to group, so this returns an error rather than creating an empty
            // assembly.
            if (elementIds.Count == 0)
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, Message = "All elements are already in an assembly." };
            }

            // The naming category is the first remaining element's category; IsValidNamingCategory
            // must accept it for the whole id list.
            var categoryId = doc.GetElement(elementIds[0]).Category.Id;
            if (!AssemblyInstance.IsValidNamingCategory(doc, categoryId, elementIds))
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, Message = "The naming category of the assembly is not valid." };
            }

            AssemblyInstance assemblyInstance = null;
            // The instance is assigned inside the callback. An exception in either transaction
            // ends in the catch below as an error result.
            doc.ExecuteWithinTransaction("Create Assembly Instance", () =>
            {
                assemblyInstance = AssemblyInstance.Create(doc, elementIds, categoryId);
            });
            // Revit names the type only once the assembly is committed.
            doc.ExecuteWithinTransaction("Set Assembly Name", () =>
            {
                assemblyInstance.AssemblyTypeName = createAssembly.AssemblyName;
            });

            // The warning is null when nothing was left out; three left out give "3 element(s)
            // already in an assembly were left out."
            return new ResultStatus
            {
                Status = ResultStatusFlag.Success,
                ObjectId = assemblyInstance.UniqueId,
                WarningMessage = elementsInAssembly.Count > 0
                    ? $"{elementsInAssembly.Count} element(s) already in an assembly were left out."
                    : null
            };
        }
        catch (Exception e)
        {
            TelemetryHandler.TelemetryClient.TrackException(e);
            // Errors carry the exception text in ExceptionMessage, while the checks above use
            // Message.
            return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
        }
    }

    /// <summary>
    /// Makes the assembly's views from the chosen assembly template: a 3D orthographic view, a detail section and a
    /// part list per view template, and the sheets with the views placed on them.
    /// </summary>
    internal static ResultStatus CreateAssemblyView(Document doc, CreateAssemblyDto createAssembly)
    {
        try
        {
            // The assembly CreateAssembly has just made: Revit gives an equal older assembly's type, so that one has the name too.
            var assemblyInstance = GetAllAssemblyInstances(doc).Where(x => x.AssemblyTypeName == createAssembly.AssemblyName).OrderBy(x => x.Id.Value).LastOrDefault();
            if (assemblyInstance is null)
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = $"No assembly is named {createAssembly.AssemblyName}." };
            }

            // A warning, not an error: the assembly exists, but Revit allows no views for it, so
            // nothing is created.
            if (!assemblyInstance.AllowsAssemblyViewCreation())
            {
                return new ResultStatus { Status = ResultStatusFlag.Warning, WarningMessage = "The assembly does not allow views." };
            }

            // The template is fetched from the API by its id, before any transaction starts.
            // Blocking is needed because the method is synchronous.
            var template = RestService.For<IBomAssemblyTemplateApi>(Urls.ApiUrl)
                .GetAsync(Common.User?.Token, ParameterHelper.GetProjectGuidValue(doc), createAssembly.AssemblyTemplateId)
                .GetAwaiter().GetResult();
            // All view templates in the document, of any view type, are collected here so Add can
            // look them up by name.
            var viewTemplates = new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>()
                .Where(x => x.IsTemplate).ToList();
            // Maps each template name to the view made for it. Sheets look views up here, so a
            // name used twice keeps only the later view.
            var viewsByTemplateName = new Dictionary<string, View>();

            // Applies the named template when the document has one. The view is registered under
            // the name either way, so it can still be placed on a sheet without a template.
            void Add(View view, string viewTemplateName)
            {
                var viewTemplate = viewTemplates.FirstOrDefault(x => x.Name == viewTemplateName);
                if (viewTemplate is not null)
                {
                    view.ViewTemplateId = viewTemplate.Id;
                }

                viewsByTemplateName[viewTemplateName] = view;
            }

            // All views and sheets are made in one transaction. Each list entry makes its own
            // view: two 3D template names give two 3D views.
            doc.ExecuteWithinTransaction(Constants.TransactionNames.AcquireViews, () =>
            {
                template.ViewTemplateList3DOrthographic?.ForEach(x => Add(AssemblyViewUtils.Create3DOrthographic(doc, assemblyInstance.Id), x));
                template.ViewTemplateListDetailSection?.ForEach(x => Add(AssemblyViewUtils.CreateDetailSection(doc, assemblyInstance.Id,
                    AssemblyDetailViewOrientation.ElevationTop), x));
                template.ViewTemplateListPartList?.ForEach(x => Add(AssemblyViewUtils.CreatePartList(doc, assemblyInstance.Id), x));

                // Entries are grouped by sheet name into one sheet per name. The sheet uses its
                // first entry's title block, and the views of all its entries are placed on it.
                foreach (var sheetGroup in (template.ViewTemplateListSheet ?? []).GroupBy(x => x.Sheet))
                {
                    var titleBlock = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_TitleBlocks)
                        .OfClass(typeof(FamilySymbol)).FirstOrDefault(x => x.Name == sheetGroup.First().Titleblock);
                    // When no title block type has the entry's name, InvalidElementId is passed to
                    // CreateSheet.
                    var sheet = AssemblyViewUtils.CreateSheet(doc, assemblyInstance.Id, titleBlock?.Id ?? ElementId.InvalidElementId);
                    sheet.Name = sheetGroup.Key;
                    // Entries whose template name produced no view are skipped.
                    foreach (var item in sheetGroup.Where(x => viewsByTemplateName.ContainsKey(x.Name)))
                    {
                        PlaceOnSheet(doc, sheet, viewsByTemplateName[item.Name], item.Scale);
                    }
                }
            });

            return new ResultStatus { Status = ResultStatusFlag.Success };
        }
        catch (Exception e)
        {
            TelemetryHandler.TelemetryClient.TrackException(e);
            return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
        }
    }

    private static void PlaceOnSheet(Document doc, ViewSheet sheet, View view, string scale)
    {
        // A schedule goes on the sheet as a schedule instance, not a viewport, and the scale is
        // not applied to it.
        if (view is ViewSchedule)
        {
            ScheduleSheetInstance.Create(doc, sheet.Id, view.Id, new XYZ(0, 0, 0));
            return;
        }

        // "1:50" -> 50
        if (int.TryParse(scale?.Split(':').Last(), out var scaleValue))
        {
            view.Scale = scaleValue;
        }

        // Views are placed at the sheet origin. A scale that does not parse, e.g. null or "1:x",
        // leaves the view's scale as it was.
        Viewport.Create(doc, sheet.Id, view.Id, new XYZ(0, 0, 0));
    }

    /// <summary>
    /// Makes the given elements the members of the assembly: the others are removed, the new ones added.
    /// </summary>
    internal static void UpdateAssembly(Document doc, string? assemblyInstanceUniqueId, List<string> elementUniqueIds)
    {
        // Returns without change when the unique id resolves to nothing or to an element that is
        // not an assembly instance.
        if (doc.GetElement(assemblyInstanceUniqueId) is not AssemblyInstance assemblyInstance)
        {
            return;
        }

        // Members are found by scanning all non-type elements for this assembly's id.
        var memberIds = GetMemberIds(doc, assemblyInstance);
        // Unknown unique ids are dropped. With members {A,B} and wanted {B,C}, A is removed and C
        // is added.
        var elementIds = elementUniqueIds.Select(doc.GetElement).Where(x => x is not null).Select(x => x.Id).ToList();
        var removedIds = memberIds.Except(elementIds).ToList();
        var addedIds = elementIds.Except(memberIds).ToList();

        // Removal runs before addition in one transaction. An empty list is skipped rather than
        // passed to Revit.
        doc.ExecuteWithinTransaction(Constants.TransactionNames.RemoveAssemblyElements, () =>
        {
            if (removedIds.Count > 0)
            {
                assemblyInstance.RemoveMemberIds(removedIds);
            }

            if (addedIds.Count > 0)
            {
                assemblyInstance.AddMemberIds(addedIds);
            }
        });
    }

    private static List<ElementId> GetMemberIds(Document doc, AssemblyInstance assemblyInstance) =>
        new FilteredElementCollector(doc).WhereElementIsNotElementType()
            .Where(x => x.AssemblyInstanceId == assemblyInstance.Id).Select(x => x.Id).ToList();

    /// <summary>
    /// Renames the assembly type through the instance. An id that is not an assembly instance
    /// changes nothing and opens no transaction.
    /// </summary>
    internal static void UpdateAssemblyTypeName(Document doc, string? assemblyInstanceUniqueId, string assemblyTypeName)
    {
        if (doc.GetElement(assemblyInstanceUniqueId) is AssemblyInstance assemblyInstance)
        {
            doc.ExecuteWithinTransaction(Constants.TransactionNames.ChangeAssemblyType, () =>
            {
                assemblyInstance.AssemblyTypeName = assemblyTypeName;
            });
        }
    }

    /// <summary>
    /// The assembly types (with their instances) that the given elements belong to.
    /// </summary>
    internal static List<AssemblyTypeDto> GetAssemblyTypes(Document doc, IEnumerable<string> elementUniqueIds)
    {
        // All instances are read once and filtered per type below. Each type therefore lists every
        // instance of that type, not only those holding the given elements.
        var assemblyInstances = GetAllAssemblyInstances(doc);

        // Several elements in one assembly, or several instances of one type, give the same type;
        // grouping on Id keeps one entry per type.
        return GetAssemblyInstancesOf(doc, elementUniqueIds)
            .Select(x => doc.GetElement(x.GetTypeId()) as AssemblyType)
            .Where(x => x is not null)
            .GroupBy(x => x.Id).Select(x => x.First())
            .Select(x => new AssemblyTypeDto
            {
                Id = (int)x.Id.Value,
                UniqueId = x.UniqueId,
                VersionGuid = x.VersionGuid,
                Name = x.Name,
                FamilyName = x.FamilyName,
                AssemblyInstances = assemblyInstances.Where(i => i.GetTypeId() == x.Id).Select(i => new AssemblyInstanceDto
                {
                    UniqueId = i.UniqueId,
                    VersionGuid = i.VersionGuid,
                    AllowsAssemblyViewCreation = i.AllowsAssemblyViewCreation()
                }).ToList()
            }).ToList();
    }

    /// <summary>
    /// The distinct type names of the assemblies that hold any of the articles' elements. Elements
    /// outside assemblies add nothing.
    /// </summary>
    internal static List<string> GetAssemblyTypeNames(Document doc, List<BomArticleDto> bomArticles) =>
        GetAssemblyInstancesOf(doc, bomArticles.SelectMany(x => x.GetElementUniqueIds()))
            .Select(x => x.AssemblyTypeName).Distinct().ToList();

    /// <summary>
    /// Unknown ids are dropped, and so are elements whose AssemblyInstanceId resolves to no
    /// AssemblyInstance. One instance appears once for each of its members that is given.
    /// </summary>
    private static IEnumerable<AssemblyInstance> GetAssemblyInstancesOf(Document doc, IEnumerable<string> elementUniqueIds) =>
        elementUniqueIds.Select(doc.GetElement)
            .Where(x => x is not null)
            .Select(x => doc.GetElement(x.AssemblyInstanceId) as AssemblyInstance)
            .Where(x => x is not null);

    /// <summary>
    /// Unique ids of every instance whose type has this name.
    /// </summary>
    internal static List<string> GetAssemblyInstancesUniqueId(Document doc, string assemblyTypeName) =>
        GetAllAssemblyInstances(doc).Where(x => x.AssemblyTypeName == assemblyTypeName).Select(x => x.UniqueId).ToList();

    /// <summary>
    /// Moves the element from its assembly (of type moveFromAssemblyName) to the assembly of type moveToAssemblyName.
    /// </summary>
    internal static bool MoveElementToOtherAssembly(Document doc, string elementUniqueId, string moveToAssemblyName,
        string moveFromAssemblyName)
    {
        var element = doc.GetElement(elementUniqueId);
        var moveFrom = doc.GetElement(element?.AssemblyInstanceId) as AssemblyInstance;
        var moveTo = GetAssemblyInstance(doc, moveToAssemblyName);
        // Fails when the element's current assembly type is not moveFromAssemblyName, which
        // includes an element in no assembly, or when no instance of the target type exists.
        if (moveFrom?.AssemblyTypeName != moveFromAssemblyName || moveTo is null)
        {
            return false;
        }

        try
        {
            // Both the removal and the addition go into one transaction.
            doc.ExecuteWithinTransaction(Constants.TransactionNames.ChangeAssemblyType, () =>
            {
                moveFrom.RemoveMemberIds([element.Id]);
                moveTo.AddMemberIds([element.Id]);
            });

            // Success is read back from the element afterwards, so a move Revit did not carry out
            // returns false.
            return element.AssemblyInstanceId == moveTo.Id;
        }
        catch (Exception e)
        {
            TelemetryHandler.TelemetryClient.TrackException(e);
            return false;
        }
    }

    /// <summary>
    /// Tags the elements (unique ids separated by ';') in the active view, at their location.
    /// </summary>
    internal static bool AddTagByElementUniqueId(Document doc, string elementUniqueIds)
    {
        // "a;b;c" gives three ids. Unknown ids and elements without a location are dropped.
        var elements = elementUniqueIds.Split(';').Select(doc.GetElement).Where(x => x?.Location is not null).ToList();
        // Returns false only when no element is left. Otherwise the method goes on, even if some
        // elements end up untagged below.
        if (elements.Count == 0)
        {
            return false;
        }

        doc.ExecuteWithinTransaction("Add Tag", () =>
        {
            foreach (var element in elements)
            {
                // Point-based elements are tagged at their point and curve-based ones at the
                // curve's midpoint (normalized parameter 0.5). Any other location type gets no
                // tag.
                var point = element.Location switch
                {
                    LocationPoint locationPoint => locationPoint.Point,
                    LocationCurve locationCurve => locationCurve.Curve.Evaluate(0.5, true),
                    _ => null
                };
                if (point is not null)
                {
                    // Tags go into the document's active view, by category, without a leader.
                    IndependentTag.Create(doc, doc.ActiveView.Id, new Reference(element), false,
                        TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, point);
                }
            }
        });

        // True even when every element had an unsupported location and no tag was made.
        return true;
    }

    /// <summary>
    /// Counts, per material, category and size, the connections and cuttings one prefab of the assembly needs to be made
    /// (from the assembly's articles in the BOM) and sends them to the API. Equal copies of a prefab share its assembly type,
    /// so only the elements of one instance are counted. A joint between two of its elements counts once (for the
    /// uncuttable element, e.g. the fitting, else for the first by unique id); a joint to an element outside the assembly
    /// is made on site and not counted. Each cuttable element (a pipe piece cut to length) counts one cutting.
    /// </summary>
    internal static ResultStatus CountAssemblyAction(Document doc, string assemblyName)
    {
        try
        {
            var projectGuid = ParameterHelper.GetProjectGuidValue(doc);
            // The assembly's BOM articles come from the API. The document's first instance of that
            // type name gives the id that elements must match.
            var bomArticles = RestService.For<IBomArticleApi>(Urls.ApiUrl)
                .GetByAssemblyAsync(Common.User?.Token, projectGuid, assemblyName).GetAwaiter().GetResult();
            // GetAssemblyInstance returns the first instance in collector order, so that
            // instance's members are the ones counted.
            var assemblyInstanceId = GetAssemblyInstance(doc, assemblyName)?.Id;

            var articleByUniqueId = new Dictionary<string, BomArticleDto>();
            // Maps each unique id to its article, keeping only elements of that instance. An id
            // listed by two articles keeps the later article.
            bomArticles.ForEach(a => a.GetElementUniqueIds().Where(id => doc.GetElement(id) is { } element && element.AssemblyInstanceId == assemblyInstanceId)
                .ToList().ForEach(id => articleByUniqueId[id] = a));

            // Each element yields its cutting count and the joints it accounts for. Joints are
            // checked against this map, so joints to elements outside the instance are not seen.
            var assemblyActions = articleByUniqueId
                .Select(x => CreateAssemblyAction(doc, x.Key, x.Value, articleByUniqueId)).ToList();

            // Cuttings and connections become tuples keyed by material, category and size, then
            // summed per key. Two cuttable size-50 pipes with the same material and category,
            // joined by one uncuttable fitting, give one pipe row with 2 cuttings. They also give
            // one row under the fitting's material and category, size 50, with 2 connections.
            var result = assemblyActions
                .Where(x => x.CuttingCount > 0)
                .Select(x => (x.MaterialValueCode, x.FamilyCategory, x.Size, Connections: 0, Cuttings: x.CuttingCount))
                .Concat(assemblyActions.SelectMany(x => x.ConnectedUniqueIdsAndSize.Values
                    .Select(c => (x.MaterialValueCode, x.FamilyCategory, c.Size, Connections: 1, Cuttings: 0))))
                .GroupBy(x => (x.MaterialValueCode, x.FamilyCategory, x.Size))
                .Select(x => new AssemblyActionDto
                {
                    MaterialValueCode = x.Key.MaterialValueCode,
                    FamilyCategory = x.Key.FamilyCategory,
                    Size = x.Key.Size,
                    ConnectionCount = x.Sum(y => y.Connections),
                    CuttingCount = x.Sum(y => y.Cuttings)
                }).ToList();

            // The totals are posted under the assembly name. The list goes back in ObjectId
            // whether or not the save succeeded; a false save gives Error.
            var isSaved = RestService.For<IAssemblyActionApi>(Urls.ApiUrl)
                .AddAsync(Common.User?.Token, projectGuid, assemblyName, result).GetAwaiter().GetResult();

            return new ResultStatus
            {
                Status = isSaved ? ResultStatusFlag.Success : ResultStatusFlag.Error,
                ObjectId = result
            };
        }
        catch (Exception e)
        {
            TelemetryHandler.TelemetryClient.TrackException(e);
            return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
        }
    }

    private static AssemblyAction CreateAssemblyAction(Document doc, string uniqueId, BomArticleDto bomArticle,
        Dictionary<string, BomArticleDto> articleByUniqueId)
    {
        var element = doc.GetElement(uniqueId);
        // Only family instances with an MEP model and MEP curves supply connectors. Any other
        // element has none and counts only its cutting.
        var connectors = element switch
        {
            FamilyInstance familyInstance => familyInstance.MEPModel?.ConnectorManager?.Connectors,
            MEPCurve mepCurve => mepCurve.ConnectorManager?.Connectors,
            _ => null
        };

        // The joints with other elements of the assembly that this element accounts for.
        var connections = new Dictionary<string, Connection>();
        // A null connector set becomes an empty array, so the loop simply does not run.
        foreach (Connector connector in (System.Collections.IEnumerable?)connectors ?? Array.Empty<Connector>())
        {
            // AllRefs lists the connectors each connector is joined to; their owner is the element
            // on the other side.
            foreach (Connector reference in connector.AllRefs)
            {
                var owner = reference.Owner;
                // Skips self references and an owner already counted through another connector. It
                // also skips owners not in the map, i.e. outside the instance or the BOM, and
                // joints that CountsJoint assigns to the other side.
                if (owner is null || owner.Id == element.Id || connections.ContainsKey(owner.UniqueId)
                    || !articleByUniqueId.TryGetValue(owner.UniqueId, out var ownerArticle)
                    || !CountsJoint(uniqueId, bomArticle, owner.UniqueId, ownerArticle))
                {
                    continue;
                }

                // The joint's size is the other element's article size, or this element's when
                // that one has none.
                connections[owner.UniqueId] = new Connection { Size = ownerArticle.Size ?? bomArticle.Size };
            }
        }

        // A cuttable element counts one cutting, whatever its joints.
        return new AssemblyAction
        {
            ConnectedUniqueIdsAndSize = connections,
            Size = bomArticle.Size,
            MaterialValueCode = bomArticle.MaterialValueCode,
            FamilyCategory = bomArticle.FamilyCategory,
            CuttingCount = bomArticle.IsCuttable ? 1 : 0
        };
    }

    // Which side of a joint between two assembly elements counts it: the uncuttable one, else the first by unique id.
    private static bool CountsJoint(string uniqueId, BomArticleDto bomArticle, string otherUniqueId, BomArticleDto otherArticle) =>
        bomArticle.IsCuttable != otherArticle.IsCuttable
            ? !bomArticle.IsCuttable
            : string.CompareOrdinal(uniqueId, otherUniqueId) < 0;
}
