/*
 * Runs the add-in's schedule, quick-scan, product-data, sheet-schedule, floor-plan and unique-id
 * search code against an in-memory Model. It checks the results stored through fixture.Api or left
 * in the document. xUnit makes a fresh instance per test, so the constructor builds a new project
 * and the same five elements each time: a pipe, insulation on it, a fitting, a family instance
 * nested in that fitting, and a pipe on a second level. The collection shares the add-in fixture
 * and keeps these tests from running in parallel with others that touch the same add-in state.
 */
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Bridania.Revit.AddIn.V5;
using Bridania.Revit.AddIn.V5.Commands;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Tests
{
    // Schedules, quick scan, insert product data, schedule in sheet, floor plan, search unique id.
    [Collection("Add-in state")]
    public class SchedulesAndScansTests
    {
        /// <summary>
        /// Category given to both the fitting and its nested instance.
        /// </summary>
        private const BuiltInCategory PipeFittings = (BuiltInCategory)(-2008049);
        private readonly AddInFixture fixture;
        private readonly Model model = new();
        private readonly Guid projectGuid = Guid.NewGuid();
        private readonly Element pipe, insulation, fitting, nested, otherLevelPipe;

        public SchedulesAndScansTests(AddInFixture fixture)
        {
            this.fixture = fixture;
            // Signing in comes before AddProject; each test registers its own new project guid, so
            // schedules and scans stored by other tests do not mix in.
            fixture.SignIn();
            fixture.Api.AddProject(projectGuid, "Schedules");
            pipe = model.Add(new Pipe());
            insulation = model.Add(new PipeInsulation(pipe.Id));
            fitting = model.Add(new FamilyInstance(), PipeFittings);
            // nested has fitting as its super component, which is how a selected fitting brings
            // nested along in the selection schedule.
            nested = model.Add(new FamilyInstance(superComponent: (FamilyInstance)fitting), PipeFittings);
            // Placed on a new Level 2, so it belongs to the whole model but not to the active
            // Level 1 view.
            otherLevelPipe = model.Document.Add(new Pipe(), levelId: model.Document.Add(new Level { Name = "Level 2" }).Id);
        }

        private static void InTransaction(Document document, Action action) => document.ExecuteWithinTransaction("Test", action);

        /// <summary>
        /// Both overloads sort the unique ids, so the assertions compare sets of elements whatever
        /// order the code returns them in.
        /// </summary>
        private static string[] UniqueIds(IEnumerable<BomElementDto> elements) => elements.Select(e => e.UniqueId).OrderBy(x => x).ToArray();

        private static string[] UniqueIds(params Element[] elements) => elements.Select(e => e.UniqueId).OrderBy(x => x).ToArray();

        [Fact]
        public void SchedulesStoreExactlyTheElementsOfTheModelTheViewAndTheSelectionButNoTypesOrDetailItems()
        {
            // A detail component and a pipe type are added only to prove that none of the three
            // schedules picks them up.
            model.Add(new FamilyInstance(), BuiltInCategory.OST_DetailComponents);
            model.Document.Add(new PipeType());
            model.UIDocument.Selection.SetElementIds(new List<ElementId> { fitting.Id });

            // Each command returns the id of the schedule it stored for the project; the three are
            // looked up by that id below.
            var modelId = new ScheduleModelCommand().AddSchedule(model.UIDocument, projectGuid, "Whole model");
            var viewId = new ScheduleViewCommand().AddSchedule(model.UIDocument, projectGuid, "Level 1");
            var selectionId = new ScheduleSelectionCommand().AddSchedule(model.UIDocument, projectGuid, "Fitting");

            var schedules = fixture.Api.GetProject(projectGuid).Schedules;
            Assert.Equal(UniqueIds(pipe, insulation, fitting, nested, otherLevelPipe), UniqueIds(schedules.Single(s => s.Id == modelId).BomElements));
            // The view schedule expects every model element except otherLevelPipe; the selection
            // schedule of the fitting also holds nested.
            Assert.Equal(UniqueIds(pipe, insulation, fitting, nested), UniqueIds(schedules.Single(s => s.Id == viewId).BomElements));
            Assert.Equal(UniqueIds(fitting, nested), UniqueIds(schedules.Single(s => s.Id == selectionId).BomElements));
            Assert.Equal("Fitting", schedules.Single(s => s.Id == selectionId).Description);
        }

        [Fact]
        public void GetSelectedListsAnElementOnceWhenItIsAlsoPartOfASelectedAssemblyOrFamilyOrPipe()
        {
            AssemblyInstance assembly = null;
            // Creating an assembly needs an open transaction, hence the helper.
            InTransaction(model.Document, () => assembly = AssemblyInstance.Create(model.Document, new List<ElementId> { pipe.Id }, pipe.Category.Id));
            model.UIDocument.Selection.SetElementIds(new List<ElementId> { assembly.Id, pipe.Id, insulation.Id, fitting.Id, nested.Id });

            // The assembly holding pipe, pipe itself and both members of the fitting hierarchy are
            // all selected, yet each element must come back once and the assembly itself is not
            // listed.
            Assert.Equal(UniqueIds(pipe, insulation, fitting, nested), ElementHelper.GetSelected(model.UIDocument).Select(e => e.UniqueId).OrderBy(x => x));
        }

        [Fact]
        public void QuickScanSendsTheSelectionElseTheViewsElementsUnderTheSessionsQuickScanGuid()
        {
            // Nothing is selected yet, so this first scan takes the active view's elements; the
            // second, with pipe selected, gets pipe plus its insulation.
            var viewScanId = QuickScanCommand.AddQuickScan(model.UIDocument, projectGuid);
            model.UIDocument.Selection.SetElementIds(new List<ElementId> { pipe.Id });
            var selectionScanId = QuickScanCommand.AddQuickScan(model.UIDocument, projectGuid);

            var quickScans = fixture.Api.GetProject(projectGuid).QuickScans;
            // Scan ids are expected to count up from 1 within the new project.
            Assert.Equal(new[] { 1, 2 }, new[] { viewScanId, selectionScanId });
            Assert.All(quickScans, q => Assert.Equal(App.QuickScanGuid, q.Guid));
            Assert.Equal(UniqueIds(pipe, insulation, fitting, nested), UniqueIds(quickScans[0].BomElements));
            Assert.Equal(UniqueIds(pipe, insulation), UniqueIds(quickScans[1].BomElements));
        }

        [Fact]
        public void InsertProductDataOffersTheModelsElementsAndWritesTheArticlesProductDataOntoThem()
        {
            // 2500 mm stored in Revit's internal feet (2500 / 304.8 ≈ 8.2021); the RFC length
            // written later is expected back as "2500".
            pipe.AddParameter("Length", StorageType.Double, 2500 / 304.8);
            // The article also lists an element deleted from the model since, and its id list ends in a separator.
            var deleted = model.Add(new Pipe());
            InTransaction(model.Document, () => model.Document.Delete(new List<ElementId> { deleted.Id }));
            var article = new BomArticleDto { GTIN = "8712345678906", ArticleNumber = "AN-1", Manufacturer = "Acme", Description = "Pipe 15", Supplier = "Wholesale", SupplierArticleNumber = "S-9", ElementUniqueIds = $"{pipe.UniqueId};{deleted.UniqueId};{fitting.UniqueId};" };

            // The offered list is taken before the update and covers all five model elements but
            // not the deleted pipe.
            var offered = InsertProductDataCommand.GetInsertProductData(model.Document, projectGuid);
            // false leaves grouped elements alone; the deleted id and the empty entry after the
            // trailing semicolon must not make the update fail.
            Assert.True(ParameterHelper.UpdateRfcParameters(model.Document, new List<BomArticleDto> { article }, false));

            Assert.Equal(projectGuid, offered.ProjectGuid);
            Assert.Equal(UniqueIds(pipe, insulation, fitting, nested, otherLevelPipe), offered.ElementsUniqueIds.OrderBy(x => x));
            string Value(Element e, ParameterDefinition p) => ParameterHelper.GetParameterValueAsString(e, p);
            // Both listed elements get every article field, plus today's date in dd-MM-yyyy as the
            // import date.
            Assert.All(new[] { pipe, fitting }, e => Assert.Equal(("8712345678906", "AN-1", "Acme", "Pipe 15", "Wholesale", "S-9", DateTime.Now.ToString("dd-MM-yyyy")), (
                Value(e, Parameters.RFC_Gtin), Value(e, Parameters.RFC_Manufacturer_Articlenumber), Value(e, Parameters.RFC_Manufacturer), Value(e, Parameters.RFC_Description),
                Value(e, Parameters.RFC_Supplier), Value(e, Parameters.RFC_Supplier_Articlenumber), Value(e, Parameters.RFC_Import_Date))));
            Assert.Equal("2500", Value(pipe, Parameters.RFC_Length));
            // nested is not in the article's list, so it stays empty even though its super
            // component fitting was written.
            Assert.Empty(Value(nested, Parameters.RFC_Gtin));
        }

        [Fact]
        public void InsertProductDataSkipsAnElementOfARepeatedGroupUnlessAskedToUngroupIt()
        {
            var groupType = model.Document.Add(new GroupType());
            // Two groups of the same group type make pipe's group a repeated group.
            var group = model.Document.Add(new Group(new List<ElementId> { pipe.Id }), typeId: groupType.Id);
            model.Document.Add(new Group(new List<ElementId> { otherLevelPipe.Id }), typeId: groupType.Id);
            var articles = new List<BomArticleDto> { new() { GTIN = "G-1", ElementUniqueIds = pipe.UniqueId } };

            ParameterHelper.UpdateRfcParameters(model.Document, articles, false);
            var skipped = ParameterHelper.GetParameterValueAsString(pipe, Parameters.RFC_Gtin);
            ParameterHelper.UpdateRfcParameters(model.Document, articles, true);

            // With ungrouping off the GTIN stays empty; with it on the value is written and pipe's
            // group no longer exists in the document.
            Assert.Equal(("", "G-1", null), (skipped, ParameterHelper.GetParameterValueAsString(pipe, Parameters.RFC_Gtin), model.Document.GetElement(group.Id)));
        }

        /// <summary>
        /// Builds a sheet holding the renamed active plan in a viewport, one schedule template
        /// named Parts and one ordinary schedule, then makes the sheet the active view; the
        /// create-schedule tests rely on exactly this set of views.
        /// </summary>
        private (ViewSheet Sheet, View Plan) SheetWithPlanAndPartsTemplate()
        {
            var sheet = model.Document.Add(new ViewSheet { Name = "Sheet A" });
            var plan = model.UIDocument.ActiveView;
            InTransaction(model.Document, () => { plan.Name = "Level 1 plan"; Viewport.Create(model.Document, sheet.Id, plan.Id, new XYZ(0, 0, 0)); });
            // Only Parts is built with true and is later listed as a template; Not a template is
            // the only schedule GetExistingSchedules reports.
            model.Document.Add(new View(ViewType.Schedule, true) { Name = "Parts" });
            model.Document.Add(new View(ViewType.Schedule) { Name = "Not a template" });
            model.UIDocument.ActiveView = sheet;
            return (sheet, plan);
        }

        // ScheduleInSheetProxy cannot be made here (BaseProxy holds a BaseWindow): the test calls what its methods call.
        [Fact]
        public void ScheduleInSheetMakesAPlacedScheduleOfAViewsElementsWithTheTemplateListsAndDeletesIt()
        {
            var (sheet, plan) = SheetWithPlanAndPartsTemplate();
            var viewId = (int)plan.Id.Value;

            // The new schedule is named "<view name> - <template name>", holds the plan's
            // elements, uses Parts as its template and is placed on the active sheet.
            Assert.True(ScheduleHelper.CreateScheduleFromView(model.Document, viewId, "Parts"));

            var schedule = new FilteredElementCollector(model.Document).OfClass(typeof(ViewSchedule)).Cast<ViewSchedule>().Single(v => v.Name == "Level 1 plan - Parts");
            Assert.Equal(new[] { "Parts" }, FloorPlanHelper.GetViewTemplateList(model.Document, [ViewType.Schedule]).Select(t => t.Name));
            Assert.Equal(UniqueIds(pipe, insulation, fitting, nested), new FilteredElementCollector(model.Document, schedule.Id).Select(e => e.UniqueId).OrderBy(x => x));
            Assert.Equal("Parts", model.Document.GetElement(schedule.ViewTemplateId).Name);
            Assert.Contains(new FilteredElementCollector(model.Document, sheet.Id), e => e is ScheduleSheetInstance);
            Assert.Equal(new[] { "Level 1 plan" }, ScheduleHelper.GetViewsFromActiveSheet(model.Document, sheet).Select(v => v.Name));

            // After deleting it only the ordinary schedule is left; creating it again appends it
            // after that one.
            ScheduleHelper.DeleteExisting(model.Document, viewId, "Parts");
            Assert.Equal(new[] { "Not a template" }, ScheduleHelper.GetExistingSchedules(model.Document));
            Assert.True(ScheduleHelper.CreateScheduleFromView(model.Document, viewId, "Parts"));
            Assert.Equal(new[] { "Not a template", "Level 1 plan - Parts" }, ScheduleHelper.GetExistingSchedules(model.Document));
        }

        [Fact]
        public void ScheduleInSheetMakesNothingWithoutTheTemplateOrOutsideASheet()
        {
            var (_, plan) = SheetWithPlanAndPartsTemplate();
            var viewId = (int)plan.Id.Value;

            var noTemplate = ScheduleHelper.CreateScheduleFromView(model.Document, viewId, "Missing");
            // Switching the active view from the sheet to the plan is what makes the second call
            // fail, since Parts does exist.
            model.UIDocument.ActiveView = plan;
            var noSheet = ScheduleHelper.CreateScheduleFromView(model.Document, viewId, "Parts");

            Assert.Equal((false, false), (noTemplate, noSheet));
            // Neither failing call leaves a schedule behind.
            Assert.Equal(new[] { "Not a template" }, ScheduleHelper.GetExistingSchedules(model.Document));
            Assert.Empty(ScheduleHelper.GetViewsFromActiveSheet(model.Document, plan));
        }

        [Fact]
        public void FloorPlanPageGetsTheLevelsTheFloorPlanTemplatesAndTheExistingPlans()
        {
            var template = model.Document.Add(new ViewPlan(true) { Name = "Sanitary" });
            model.Document.Add(new View(ViewType.Schedule, true) { Name = "Parts" });
            var plan = model.UIDocument.ActiveView;
            InTransaction(model.Document, () => { plan.Name = "Level 1 - Sanitary"; plan.ViewTemplateId = template.Id; });

            // The schedule template Parts must not show among the view templates, which list only
            // the floor plan template Sanitary.
            var info = FloorPlanCommand.GetViewPlanInfo(model.Document);

            Assert.Equal(new[] { "Level 1", "Level 2" }, info.Levels.Select(l => l.Name));
            Assert.Equal(new[] { ((int)template.Id.Value, "Sanitary") }, info.ViewTemplates.Select(t => (t.Id, t.Name)));
            var existing = info.ViewPlans.Single(p => p.Id == (int)plan.Id.Value);
            // The existing plan reports its Level 1 level id, its template id and the name set
            // above; ids are compared as int after casting the long Value.
            Assert.Equal(((int)model.Level.Id.Value, (int)template.Id.Value, "Level 1 - Sanitary"), (existing.LevelId, existing.ViewTemplateId, existing.Name));
        }

        [Fact]
        public void UniqueIdSearchFindsTheElementsAndAssembliesOfThePastedIdsAndDropsUnknownOnes()
        {
            AssemblyInstance assembly = null;
            InTransaction(model.Document, () => assembly = AssemblyInstance.Create(model.Document, new List<ElementId> { fitting.Id }, fitting.Category.Id));
            // Trimming and then splitting on ';' gives three entries, the unknown one included, as
            // pasted text would.
            var pasted = $" {pipe.UniqueId};unknown-id;{assembly.UniqueId} ".Trim().Split(Convert.ToChar(";"));
            // Both lookups are private static methods, so they are called through reflection with
            // the UIDocument and the split ids.
            List<ElementId> Find(string method) => (List<ElementId>)typeof(ElementHelper).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, new object[] { model.UIDocument, pasted });

            // Both return the found ids in pasted order, with the unknown id left out.
            Assert.Equal(new[] { pipe.Id, assembly.Id }, Find("GetIdsByUniqueIds"));
            Assert.Equal(new[] { pipe.Id, assembly.Id }, Find("GetElementIdsByInstanceUniqueIds"));
        }
    }
}
