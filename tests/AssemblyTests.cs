/*
 * Tests prefab (assembly) features of the add-in against a Revit document model. Each test gets a
 * fresh `Model` and project GUID, because the fields are set again for every test instance. The
 * project is registered with the fixture's API and written into the document's project details
 * before any helper runs. Private helpers add pipes and elbows, connect them, and group elements
 * into assemblies inside transactions. The tests then call `AssemblyHelper`, `GroupHelper`,
 * `ExportHelper` and `SyncHelper` in the order the add-in's pages do. Each checks both the
 * document (assembly ids, views, sheets, tags, groups) and what `fixture.Api` recorded for the
 * project.
 */
using System.Text;
using System.Text.Json;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Bridania.Revit.AddIn.V5;
using Bridania.Revit.AddIn.V5.Commands;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.Tests
{
    // Prefab (assembly details), convert group to assembly, action.
    [Collection("Add-in state")]
    public class AssemblyTests
    {
        /// <summary>
        /// Category under which the elbow family symbol and its instances are added. The action
        /// test expects the elbows to be reported under the family category "Pipe Fittings".
        /// </summary>
        private const BuiltInCategory PipeFittings = (BuiltInCategory)(-2008049);
        private readonly AddInFixture fixture;
        private readonly Model model = new();
        private readonly Guid projectGuid = Guid.NewGuid();
        private readonly PipeType pipeType;
        private readonly FamilySymbol elbowType;

        /// <summary>
        /// Signs in and registers the project before storing its GUID in the document.
        /// `SetProjectDetails` must return true, or every later helper call that needs the project
        /// would run without it.
        /// </summary>
        public AssemblyTests(AddInFixture fixture)
        {
            this.fixture = fixture;
            fixture.SignIn();
            fixture.Api.AddProject(projectGuid, "Prefab");
            Assert.True(ParameterHelper.SetProjectDetails(model.Document, new BomProjectDto { ProjectGuid = projectGuid }));
            pipeType = model.Add(new PipeType());
            elbowType = model.Add(new FamilySymbol(model.Add(new Family { Name = "Elbow" })) { Name = "Elbow PVC" }, PipeFittings);
        }

        /// <summary>
        /// Adds a straight pipe along X at height y on the model's level, in Revit's internal feet.
        /// The diameter is 50 mm converted to feet (50 / 304.8, about 0.164).
        /// </summary>
        private Pipe AddPipe(double fromX, double toX, double y = 0)
        {
            var pipe = model.Document.Add(new Pipe { Name = "PVC-U" }, typeId: pipeType.Id, levelId: model.Level.Id,
                location: new LocationCurve(new Curve(new XYZ(fromX, y, 0), new XYZ(toX, y, 0))));
            pipe.AddParameter("Diameter", StorageType.Double, 50 / 304.8, BuiltInParameter.RBS_PIPE_DIAMETER_PARAM);
            return pipe;
        }

        /// <summary>
        /// Places an elbow instance of the shared elbow type at (x, y).
        /// </summary>
        private FamilyInstance AddElbow(double x, double y = 0) =>
            model.Document.Add(new FamilyInstance(new MEPModel()), PipeFittings, elbowType.Id, model.Level.Id, new LocationPoint(new XYZ(x, y, 0)));

        /// <summary>
        /// Pipes expose their connectors directly, while fittings expose them through `MEPModel`.
        /// Any other element fails the cast. The action test treats index 0 and 1 as the two ends.
        /// </summary>
        private static Connector[] Connectors(Element element) => (element is MEPCurve curve ? curve.ConnectorManager : ((FamilyInstance)element).MEPModel.ConnectorManager)
            .Connectors.Cast<Connector>().ToArray();

        /// <summary>
        /// Builds a single article whose `ElementUniqueIds` joins the ids with ";", for example
        /// "u1;u2". This is the form that `CreateAssembly` and `GetAssemblyTypeNames` split.
        /// </summary>
        private static List<BomArticleDto> Articles(params Element[] elements) =>
            new() { new() { ElementUniqueIds = string.Join(";", elements.Select(e => e.UniqueId)) } };

        private void InTransaction(Action action) => model.Document.ExecuteWithinTransaction("Test", action);

        /// <summary>
        /// Creates the assembly and then sets its type name in a second transaction. The category
        /// comes from the first member, so at least one member is needed.
        /// </summary>
        private AssemblyInstance Assembly(string name, params Element[] members)
        {
            AssemblyInstance assembly = null;
            InTransaction(() => assembly = AssemblyInstance.Create(model.Document, members.Select(m => m.Id).ToList(), members[0].Category.Id));
            InTransaction(() => assembly.AssemblyTypeName = name);
            return assembly;
        }

        // The rescan the assembly details page asks for after a change (RescanAfterCreateAssembly, less its GetProjectGuid).
        private void Rescan() => Assert.Equal(Autodesk.Revit.UI.Result.Succeeded, SyncHelper.Scan(model.Document, projectGuid, true, false, true));

        [Fact]
        public void PrefabCreatesTheAssemblyWithTheTemplatesViewsAndItsIfcReachesTheApi()
        {
            var pipe = AddPipe(0, 3);
            var elbow = AddElbow(3);
            var otherPipe = AddPipe(10, 12);
            var threeD = model.Document.Add(new View(ViewType.ThreeD, true) { Name = "3D Prefab" });
            model.Document.Add(new View(ViewType.Schedule, true) { Name = "Parts" });
            model.Add(new FamilySymbol(model.Add(new Family { Name = "Title" })) { Name = "A3" }, BuiltInCategory.OST_TitleBlocks);
            // Both sheet entries name the same sheet, "PF sheet": one places the 3D view with
            // title block A3 at 1:20, the other places the "Parts" schedule. The assertions
            // therefore expect a single sheet, view scale 20 and one schedule instance.
            var template = fixture.Api.AddAssemblyTemplate(projectGuid, new AssemblyTemplateDto
            {
                ViewTemplateList3DOrthographic = ["3D Prefab"], ViewTemplateListPartList = ["Parts"],
                ViewTemplateListSheet = [new() { Sheet = "PF sheet", Titleblock = "A3", Name = "3D Prefab", Scale = "1:20" }, new() { Sheet = "PF sheet", Name = "Parts" }]
            });
            var info = new CreateAssemblyDto { AssemblyName = "PF-01", AssemblyTemplateId = template.Id };
            // The selection is what `GetElementUniqueIdsJson` reports, so `shown` must be exactly
            // the pipe and the elbow.
            model.UIDocument.Selection.SetElementIds(new List<ElementId> { pipe.Id, elbow.Id });

            // What AssemblyDetailsProxy does for the page (a proxy cannot be made under Mono: BaseProxy has a BaseWindow field).
            var defaults = AssemblyHelper.GetDefaultAssemblyTemplate(model.Document);
            var shown = JsonSerializer.Deserialize<List<string>>(new AssemblyScanSelectionCommand().GetElementUniqueIdsJson(model.UIDocument));
            // The steps run in the page's order: create the assembly, create its views, rescan,
            // export the IFC, then save that export to the API under the assembly name.
            var created = AssemblyHelper.CreateAssembly(model.Document, info, Articles(pipe, elbow));
            var views = AssemblyHelper.CreateAssemblyView(model.Document, info);
            Rescan();
            var exported = ExportHelper.ExportIfc(model.Document, "PF-01");
            var saved = ExportHelper.SaveExportedIfc(projectGuid, "PF-01");

            Assert.Equal((projectGuid, "3D Prefab", "Parts", "A3"), (defaults.ProjectGuid, defaults.ViewTemplateList3DOrthographic.Single(), defaults.ViewTemplateListPartList.Single(), defaults.SheetList.Single()));
            Assert.Equal(new[] { pipe.UniqueId, elbow.UniqueId }.OrderBy(x => x), shown.OrderBy(x => x));
            Assert.Equal((ResultStatusFlag.Success, ResultStatusFlag.Success, ResultStatusFlag.Success, ResultStatusFlag.Success), (created.Status, views.Status, exported.Status, saved.Status));
            var assembly = AssemblyHelper.GetAssemblyInstance(model.Document, "PF-01");
            // Only the elements listed in the articles join the assembly; `otherPipe` stays
            // outside it.
            Assert.Equal((assembly.Id, assembly.Id, ElementId.InvalidElementId), (pipe.AssemblyInstanceId, elbow.AssemblyInstanceId, otherPipe.AssemblyInstanceId));
            var view = AssemblyHelper.GetAssembly3dView(model.Document, assembly);
            var sheet = new FilteredElementCollector(model.Document).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().Single();
            Assert.Equal((threeD.Id, 20, "PF sheet", view.Id), (view.ViewTemplateId, view.Scale, sheet.Name, sheet.GetAllPlacedViews().Single()));
            Assert.Single(new FilteredElementCollector(model.Document, sheet.Id).OfClass(typeof(ScheduleSheetInstance)));
            var apiType = fixture.Api.GetProject(projectGuid).AssemblyTypes.Values.Single();
            Assert.Equal(("PF-01", assembly.UniqueId), (apiType.Name, apiType.AssemblyInstances.Single().UniqueId));
            // The saved IFC is stored under the assembly name. It must contain the member pipe's
            // unique id but not `otherPipe`'s, so the export covers only the assembly.
            var ifc = Encoding.UTF8.GetString(fixture.Api.GetProject(projectGuid).AssemblyDocuments["PF-01"].Content);
            Assert.Contains(pipe.UniqueId, ifc);
            Assert.DoesNotContain(otherPipe.UniqueId, ifc);

            // An equal copy gets the first one's assembly type (as in Revit), so both carry its name: the copy gets the views.
            int ViewsOf(ElementId assemblyId) => new FilteredElementCollector(model.Document).OfClass(typeof(View)).Cast<View>().Count(v => v.AssociatedAssemblyInstanceId == assemblyId);
            var viewCount = ViewsOf(assembly.Id);
            // Same geometry as the first prefab, shifted to y = 20.
            var (copyPipe, copyElbow) = (AddPipe(0, 3, 20), AddElbow(3, 20));
            var copyInfo = new CreateAssemblyDto { AssemblyName = "PF-02", AssemblyTemplateId = template.Id };
            Assert.Equal(ResultStatusFlag.Success, AssemblyHelper.CreateAssembly(model.Document, copyInfo, Articles(copyPipe, copyElbow)).Status);
            Assert.Equal(ResultStatusFlag.Success, AssemblyHelper.CreateAssemblyView(model.Document, copyInfo).Status);
            // The copy's assembly gets as many views as the first one.
            Assert.Equal((viewCount, viewCount), (ViewsOf(assembly.Id), ViewsOf(copyPipe.AssemblyInstanceId)));
        }

        [Fact]
        public void PrefabEditsRenameAddRemoveMoveTagAndComment()
        {
            var pipe = AddPipe(0, 3);
            var elbow = AddElbow(3);
            var loose = AddPipe(3, 6);
            var other = AddPipe(20, 22);
            var otherPipe = AddPipe(22, 25);
            var assembly = Assembly("PF-A", pipe, elbow);
            Assembly("PF-B", other, otherPipe);

            // The remaining calls run in sequence: rename, replace the members (pipe and loose, so
            // the elbow leaves), move loose on, tag, comment.
            AssemblyHelper.UpdateAssemblyTypeName(model.Document, assembly.UniqueId, "PF-A2");
            AssemblyHelper.UpdateAssembly(model.Document, assembly.UniqueId, new List<string> { pipe.UniqueId, loose.UniqueId });
            // The arguments are the element, the target assembly name and then the assembly the
            // element is currently in, so loose goes from PF-A2 to PF-B.
            var moved = AssemblyHelper.MoveElementToOtherAssembly(model.Document, loose.UniqueId, "PF-B", "PF-A2");
            // Unique ids are ";"-separated. The assertion below expects one tag per id in the
            // active view.
            var tagged = AssemblyHelper.AddTagByElementUniqueId(model.Document, $"{pipe.UniqueId};{elbow.UniqueId}");
            var commented = ParameterHelper.SetRfcCommentsParameter(model.Document, pipe.UniqueId, "Weld on site");

            // Names of the assemblies holding any of the articles' elements: pipe is in PF-A2 and
            // loose is in PF-B, while the elbow is in none and adds nothing.
            Assert.Equal(new[] { "PF-A2", "PF-B" }, AssemblyHelper.GetAssemblyTypeNames(model.Document, Articles(pipe, elbow, loose)).OrderBy(x => x));
            Assert.Equal(new[] { assembly.UniqueId }, AssemblyHelper.GetAssemblyInstancesUniqueId(model.Document, "PF-A2"));
            Assert.Equal(ElementId.InvalidElementId, elbow.AssemblyInstanceId);
            Assert.True(moved);
            Assert.Equal(AssemblyHelper.GetAssemblyInstance(model.Document, "PF-B").Id, loose.AssemblyInstanceId);
            Assert.True(tagged);
            Assert.Equal(2, new FilteredElementCollector(model.Document, model.UIDocument.ActiveView.Id).OfClass(typeof(IndependentTag)).Count());
            Assert.True(commented);
            Assert.Equal("Weld on site", ParameterHelper.GetParameterValueAsString(model.Document, pipe.UniqueId, Parameters.RFC_Comments));
            var types = AssemblyHelper.GetAssemblyTypes(model.Document, new[] { pipe.UniqueId });
            Assert.Equal(("PF-A2", assembly.UniqueId), (types.Single().Name, types.Single().AssemblyInstances.Single().UniqueId));
        }

        [Fact]
        public void MovingAnElementFailsFromTheWrongAssemblyOrWhenItIsTheLastMember()
        {
            var pipe = AddPipe(0, 3);
            var elbow = AddElbow(3);
            var single = AddPipe(10, 12);
            var assembly = Assembly("PF-A", pipe, elbow);
            Assembly("PF-B", single);

            // The three calls cover a wrong source assembly (pipe is in PF-A, not PF-X), a target
            // that does not exist, and moving the only member of PF-B. Each must return false and
            // leave membership as it was.
            Assert.False(AssemblyHelper.MoveElementToOtherAssembly(model.Document, pipe.UniqueId, "PF-B", "PF-X"));
            Assert.False(AssemblyHelper.MoveElementToOtherAssembly(model.Document, pipe.UniqueId, "PF-Missing", "PF-A"));
            Assert.False(AssemblyHelper.MoveElementToOtherAssembly(model.Document, single.UniqueId, "PF-A", "PF-B"));

            Assert.Equal((assembly.Id, assembly.Id), (pipe.AssemblyInstanceId, elbow.AssemblyInstanceId));
            Assert.Equal(AssemblyHelper.GetAssemblyInstance(model.Document, "PF-B").Id, single.AssemblyInstanceId);
        }

        [Fact]
        public void CreatingAnAssemblyLeavesOutElementsAlreadyInOneAndFailsWhenAllAre()
        {
            var pipe = AddPipe(0, 3);
            var elbow = AddElbow(3);
            var free = AddPipe(3, 6);
            Assembly("PF-A", pipe, elbow);
            // One article lists pipe, already in PF-A, and free, which is not in any assembly.
            var articles = new List<BomArticleDto> { new() { ElementUniqueIds = $"{pipe.UniqueId};{free.UniqueId}" } };

            // The first call skips pipe, warns and puts free in PF-B. The second call then finds
            // both elements taken, so it returns Error and no PF-C exists.
            var partly = AssemblyHelper.CreateAssembly(model.Document, new CreateAssemblyDto { AssemblyName = "PF-B" }, articles);
            var none = AssemblyHelper.CreateAssembly(model.Document, new CreateAssemblyDto { AssemblyName = "PF-C" }, articles);

            Assert.Equal(ResultStatusFlag.Success, partly.Status);
            Assert.NotNull(partly.WarningMessage);
            Assert.Equal(AssemblyHelper.GetAssemblyInstance(model.Document, "PF-B").Id, free.AssemblyInstanceId);
            Assert.Equal(ResultStatusFlag.Error, none.Status);
            Assert.Null(AssemblyHelper.GetAssemblyInstance(model.Document, "PF-C"));
        }

        // Three instances of group type "Riser": an equal one, a mirrored one, and one whose pipe is longer.
        private (Group[] groups, Element[][] members) Risers()
        {
            // The three member sets differ as follows: the first is the reference, the second runs
            // toward negative X (mirrored), and the third pipe is 4 long instead of 3.
            var riser = model.Add(new GroupType { Name = "Riser" });
            var members = new[]
            {
                new Element[] { AddPipe(0, 3), AddElbow(3) },
                new Element[] { AddPipe(0, -3, 5), AddElbow(-3, 5) },
                new Element[] { AddPipe(0, 4, 10), AddElbow(4, 10) },
            };
            var groups = members.Select(m => model.Document.Add(new Group(m.Select(e => e.Id).ToList()), typeId: riser.Id)).ToArray();
            return (groups, members);
        }

        [Fact]
        public void ConvertingGroupsMakesOneAssemblyPerGroupNamedAfterItThenUngroupsAndDeletesTheGroupType()
        {
            var (groups, members) = Risers();
            var riserType = groups[0].GroupType;

            var listed = GroupHelper.GetAll(model.Document).Single();
            // An empty category map lets every group convert. An empty result list means no group
            // failed.
            var results = GroupHelper.ConvertToAssembly(model.Document, groups, new Dictionary<string, int>());
            GroupHelper.UngroupAndDelete(model.Document, groups.Select(g => g.UniqueId).ToList());

            Assert.Equal(("Riser", 3, 3), (listed.Name, listed.InstanceCount, listed.InstanceUniqueIds.Count));
            Assert.Empty(results);
            var names = members.Select(m => ((AssemblyInstance)model.Document.GetElement(m[0].AssemblyInstanceId)).AssemblyTypeName).ToArray();
            // The equal and mirrored groups share a type named after the group. The longer one
            // gets a new type with the suffix "_1".
            Assert.Equal(new[] { "Riser", "Riser", "Riser_1" }, names);
            Assert.All(members.SelectMany(m => m), e => Assert.Equal(ElementId.InvalidElementId, e.GroupId));
            Assert.Null(model.Document.GetElement(riserType.Id));
            Assert.Empty(new FilteredElementCollector(model.Document).OfClass(typeof(Group)));
        }

        [Fact]
        public void AGroupOfWhichNoAssemblyCanBeMadeIsReportedAndStaysOneWhoseElementsAreAllInAssembliesIsUngrouped()
        {
            var (groups, members) = Risers();
            var collector = model.Add(new GroupType { Name = "Collector" });
            var (inAssembly, free) = (AddPipe(30, 33), AddPipe(30, 33, 5));
            var collectors = new[] { inAssembly, free }.Select(p => model.Document.Add(new Group(new List<ElementId> { p.Id }), typeId: collector.Id));
            Assembly("PF-A", inAssembly);
            // Maps the group name "Riser" to the title-block category as an int. With that
            // category no Riser group can become an assembly.
            var wrongCategory = new Dictionary<string, int> { ["Riser"] = (int)BuiltInCategory.OST_TitleBlocks };
            var all = groups.Concat(collectors).ToList();

            // As GroupToAssemblyProxy: convert, then ungroup the groups whose name has no result.
            var results = GroupHelper.ConvertToAssembly(model.Document, all, wrongCategory);
            GroupHelper.UngroupAndDelete(model.Document, all.Where(g => !results.Exists(r => r.GroupName == g.Name)).Select(g => g.UniqueId).ToList());

            // One Error result per Riser instance; the Collector groups report nothing.
            Assert.Equal(new[] { "Riser", "Riser", "Riser" }, results.Select(r => r.GroupName));
            Assert.All(results, r => Assert.Equal(ResultStatusFlag.Error, r.ResultStatus.Status));
            // The Riser members stay outside any assembly and stay grouped, because their group
            // name has a result. `free` gets an assembly from the conversion, and both Collector
            // groups are ungrouped.
            Assert.All(members.SelectMany(m => m), e => Assert.Equal((ElementId.InvalidElementId, true), (e.AssemblyInstanceId, e.GroupId != ElementId.InvalidElementId)));
            Assert.NotEqual(ElementId.InvalidElementId, free.AssemblyInstanceId);
            Assert.Equal((ElementId.InvalidElementId, ElementId.InvalidElementId), (inAssembly.GroupId, free.GroupId));
        }

        [Fact]
        public void ActionCountsTheConnectionsAndCuttingsOfOnePrefabPerMaterialCategoryAndSize()
        {
            // The only article matches the pipes by family type "PVC-U" and size "50", so only the
            // pipes get material "PVC" and can be cut. The fittings report a null material.
            fixture.Api.AddArticle(new BomArticleDto { IsSystemFamily = true, FamilyType = "PVC-U", Size = "50", IsCuttable = true, MaterialValueCode = "PVC" });
            // Two equal copies of the prefab (one assembly type), each joined on site to a pipe outside it.
            foreach (var y in new[] { 0.0, 5.0 })
            {
                var (pipe, elbow, pipe2, outside) = (AddPipe(0, 3, y), AddElbow(3, y), AddPipe(3, 6, y), AddPipe(6, 9, y));
                // Chain pipe, elbow, pipe2, outside, joining connector 1 of each element to
                // connector 0 of the next. `outside` stays out of the assembly, so pipe2 keeps one
                // connection that leaves the prefab.
                Connectors(pipe)[1].ConnectTo(Connectors(elbow)[0]);
                Connectors(elbow)[1].ConnectTo(Connectors(pipe2)[0]);
                Connectors(pipe2)[1].ConnectTo(Connectors(outside)[0]);
                // Both copies are equal, so both carry the type name "PF-A".
                Assembly("PF-A", pipe, elbow, pipe2);
            }
            Rescan();

            var result = AssemblyHelper.CountAssemblyAction(model.Document, "PF-A");

            Assert.Equal(ResultStatusFlag.Success, result.Status);
            var actions = fixture.Api.GetProject(projectGuid).AssemblyActions["PF-A"]
                .Select(a => (a.MaterialValueCode, a.FamilyCategory, a.Size, a.ConnectionCount, a.CuttingCount)).OrderBy(a => a.FamilyCategory);
            // Per the test name, the counts are for one prefab: the elbow's two joined ends, and
            // its two cuttable PVC pipes.
            Assert.Equal(new[] { ((string)null!, "Pipe Fittings", "50", 2, 0), ("PVC", "Pipes", "50", 0, 2) }, actions);
        }
    }
}
