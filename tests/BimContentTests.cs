/*
 * Tests the BIM content creator (BCC) paths of the add-in against the fixture's API and a Revit
 * document model. Contents are registered with the API, with or without RFA bytes, and then loaded
 * as families. Placed instances get their BCC id and key parameters. Each test builds its own
 * `Model`, and the fixture is signed in by the constructor. Private methods of
 * `SystemFamilyHelper` are called through reflection in the order their public callers chain them.
 * The last tests drive `CheckForBccUpdateCommand` and check the keys it rewrites and what it
 * writes to the console.
 */
using System.Reflection;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5;
using Bridania.Revit.AddIn.V5.Commands;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.Tests
{
    // BIM content creator against the API and Revit stand-ins.
    [Collection("Add-in state")]
    public class BimContentTests
    {
        /// <summary>
        /// This id is never added to the API, so loading it reports "The BIM content was not
        /// found.".
        /// </summary>
        private const int UnknownContentId = 987654;
        private readonly AddInFixture fixture;

        public BimContentTests(AddInFixture fixture)
        {
            this.fixture = fixture;
            fixture.SignIn();
        }

        /// <summary>
        /// The RFA file name is the product name plus ".rfa". With `withRfa` false no file is
        /// stored, and loading that content reports a 404 in `ExceptionMessage`.
        /// </summary>
        private BimContentDto AddContent(string name, DateTime changeDate, bool withRfa = true)
            => fixture.Api.AddBimContent(new BimContentDto { ProductName = name, RfaFileName = name + ".rfa", ChangeDate = changeDate },
                withRfa ? Encoding.UTF8.GetBytes("RFA " + name) : null);

        private static string Value(Element element, ParameterDefinition parameter) => ParameterHelper.GetParameterValueAsString(element, parameter);

        // What BccProxy.SelectBimContentForLoad(bimId, insert: true) does between hiding and answering its window.
        private static List<Element> Insert(Model model, int bimId)
        {
            var bimContent = LoadFamilyHelper.GetBimContent(bimId);
            // Passing true places instances; how many depends on `PlacementClicks` in the model's
            // UI document.
            var result = LoadFamilyHelper.LoadModel(model.UIApplication, bimContent, true, out var familySymbol);
            Assert.Equal(ResultStatusFlag.Success, result.Status);
            var instances = LoadFamilyHelper.GetElementsFromFamilySymbol(model.Document, familySymbol);
            // Tags every placed instance with the content id and the key `GetBimContentKey`
            // builds. The assertions show it is the change date written as year, month, day, hour,
            // minute and second digits.
            Assert.True(ParameterHelper.SetBccParameter(model.Document, instances.Select(x => x.UniqueId).ToList(), bimId, LoadFamilyHelper.GetBimContentKey(bimContent)));
            return instances;
        }

        [Fact]
        public void InsertedContentIsLoadedAsAFamilyAndItsPlacedInstancesCarryTheBccIdAndKey()
        {
            var model = new Model();
            // Two placement clicks give two instances of the loaded family.
            model.UIDocument.PlacementClicks = 2;
            var content = AddContent("Ball valve DN50", new DateTime(2024, 3, 1, 10, 30, 0));

            var instances = Insert(model, content.Id);

            Assert.Equal(2, instances.Count);
            Assert.All(instances, x => Assert.Equal(("Ball valve DN50", content.Id.ToString(), "20240301103000"),
                (((FamilyInstance)x).Symbol.Family.Name, Value(x, Parameters.RFC_BccId), Value(x, Parameters.RFC_BccKey))));
        }

        [Fact]
        public void LoadingSeveralContentsGivesOneResultEachAndReportsUnknownOrDocumentlessContentsWithoutThrowing()
        {
            var model = new Model();
            var loaded = AddContent("Tee DN50", DateTime.Now);
            var documentless = AddContent("Cap DN50", DateTime.Now, withRfa: false);

            // BccProxy.SelectBimContentsForLoad's loop (the proxy cannot be loaded here: its window field is a WPF type).
            var results = new[] { loaded.Id, UnknownContentId, documentless.Id }
                .Select(id => LoadFamilyHelper.LoadModel(model.UIApplication, LoadFamilyHelper.GetBimContent(id), false, out _)).ToList();

            // Results come back in the order of the ids: the loaded one succeeds, while the
            // unknown and documentless ones return Error instead of throwing.
            Assert.Equal<ResultStatusFlag>([ResultStatusFlag.Success, ResultStatusFlag.Error, ResultStatusFlag.Error], results.Select(x => x.Status));
            Assert.Equal("The BIM content was not found.", results[1].Message);
            Assert.Contains("404", results[2].ExceptionMessage);
            // Only the content with a file becomes a family in the document.
            Assert.Equal(new[] { "Tee DN50" }, new FilteredElementCollector(model.Document).OfClass(typeof(Family)).Select(x => x.Name));
        }

        [Fact]
        public void ChosenTagAndScheduleFilesAreLoadedAndABrokenFileIsReportedWithoutStoppingTheOthers()
        {
            var model = new Model();
            // An empty file cannot be loaded. The error result's message is the family name, and
            // the tag after it still loads.
            var broken = fixture.Api.AddTagAndSchedule(new BimTagAndScheduleDto { Name = "Broken schedule", Type = BimTagAndScheduleType.Schedule, FamilyName = "Broken schedule", File = new byte[0] });
            var tag = fixture.Api.AddTagAndSchedule(new BimTagAndScheduleDto { Name = "Pipe tag", Type = BimTagAndScheduleType.Tag, FamilyName = "RFC Pipe Tag 1.5", File = Encoding.UTF8.GetBytes("RFA tag") });

            var results = LoadFamilyHelper.LoadTagAndSchedule(model.UIApplication, new List<int> { broken.Id, tag.Id });

            Assert.Equal(new[] { (ResultStatusFlag.Error, "Broken schedule"), (ResultStatusFlag.Success, "RFC Pipe Tag 1.5") }, results.Select(x => (x.Status, x.Message)));
            Assert.Equal(new[] { "RFC Pipe Tag 1.5" }, new FilteredElementCollector(model.Document).OfClass(typeof(Family)).Select(x => x.Name));
        }

        // CreatePipeTypes and PlaceType name MessageBox (no WPF under Mono): their steps are called as they chain them.
        private static T Step<T>(string name, params object[] arguments)
            => (T)typeof(SystemFamilyHelper).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, arguments);

        /// <summary>
        /// A pipe family with one segment content "SDR 11" for size 50, listing sizes 40, 50 and 63
        /// mm, plus the given fitting connectors.
        /// </summary>
        private static SystemFamilyTypeDto PipeFamily(params ConnectorDto[] connectors) => new()
        {
            FamilyType = "RFC PE Pipe",
            FamilyCategory = SystemFamilyType.Pipe,
            RoutingPreference = new RoutingPreferenceDto
            {
                SegmentAndSizes = [new SegmentAndSizeDto { Content = "SDR 11", Size = "50", Sizes = ["40", "50", "63"] }],
                Connectors = connectors.ToList(),
            },
        };

        private static (PipeType Type, List<ResultStatus> Results) CreatePipeType(Model model, SystemFamilyTypeDto dto)
        {
            // Duplicates a "Standard" pipe type into the type named by `dto.FamilyType`, then
            // looks that type up by name. It loads the fitting contents into its routing
            // preferences, and both steps' results are returned together.
            var results = Step<List<ResultStatus>>("CreateNewType", model.Document, model.Add(new PipeType { Name = "Standard" }), dto);
            var pipeType = new FilteredElementCollector(model.Document).OfClass(typeof(PipeType)).Cast<PipeType>().Single(x => x.Name == dto.FamilyType);
            results.AddRange(Step<List<ResultStatus>>("LoadBimContentsAndAddRules", model.UIApplication, dto, pipeType.RoutingPreferenceManager));
            return (pipeType, results);
        }

        [Fact]
        public void PipeSystemFamilyIsDuplicatedWithItsSegmentSizesFittingsAndRoutingPreferences()
        {
            var model = new Model();
            var elbow = AddContent("PE Elbow 90", DateTime.Now);
            var dto = PipeFamily(new ConnectorDto { Name = "PE Elbow 90", ConnectorType = ConnectorType.Elbow, BimContentIds = [elbow.Id] });

            var (pipeType, results) = CreatePipeType(model, dto);
            SystemFamilyHelper.AddSegmentSizes(model.Document, dto);

            // Merges the step results into one status and message.
            var result = ProxyHelper.GetResultStatus(results);
            Assert.Equal((ResultStatusFlag.Success, "RFC PE Pipe was loaded successfully."), (result.Status, result.Message));
            Assert.True(SystemFamilyHelper.IsFamilyTypeExist(model.Document, "RFC PE Pipe", SystemFamilyType.Pipe));
            var segment = new FilteredElementCollector(model.Document).OfClass(typeof(PipeSegment)).Cast<PipeSegment>().Single();
            // The segment name joins the material and the segment content with " - ".
            Assert.Equal("RFC_Default Material - SDR 11", segment.Name);
            // Nominal diameters are stored in feet; multiplying by 304.8 and rounding gives 40, 50
            // and 63 mm.
            Assert.Equal(new[] { 40.0, 50, 63 }, segment.GetSizes().Select(x => Math.Round(x.NominalDiameter * 304.8)).OrderBy(x => x));
            var routing = pipeType.RoutingPreferenceManager;
            Assert.Equal(("RFC_Default Material", "PE Elbow 90"), (routing.GetRule(RoutingPreferenceRuleGroupType.Segments, 0).Description, routing.GetRule(RoutingPreferenceRuleGroupType.Elbows, 0).Description));
            // Loading writes the unique id of the only family symbol loaded back into the
            // connector entry.
            Assert.Equal(dto.RoutingPreference.Connectors[0].FamilySymbolUniqueId, new FilteredElementCollector(model.Document).OfClass(typeof(FamilySymbol)).Single().UniqueId);

            // The existing type asked for again with a content that has no segment yet: the rules are renewed, no size is lost.
            dto.RoutingPreference.SegmentAndSizes[0].Content = "SDR 17";
            Assert.DoesNotContain(Step<List<ResultStatus>>("LoadBimContentsAndAddRules", model.UIApplication, dto, routing), r => r.Status == ResultStatusFlag.Error);
            // The elbow rule is still the first one, and the segment still has its 3 sizes.
            Assert.Equal(("PE Elbow 90", 3), (routing.GetRule(RoutingPreferenceRuleGroupType.Elbows, 0).Description, segment.GetSizes().Count));
        }

        [Fact]
        public void AFittingContentThatCannotBeLoadedIsReportedAndTheOtherFittingsStillGetTheirRules()
        {
            var model = new Model();
            var elbow = AddContent("PE Elbow 90", DateTime.Now);
            var dto = PipeFamily(
                new ConnectorDto { Name = "PE Elbow 90", ConnectorType = ConnectorType.Elbow, BimContentIds = [elbow.Id] },
                new ConnectorDto { Name = "PE Tee", ConnectorType = ConnectorType.Tee, BimContentIds = [UnknownContentId] });

            var (pipeType, results) = CreatePipeType(model, dto);

            // The unknown tee content makes the merged status Error. The elbow still gets its
            // rule, and no junction rule is added.
            Assert.Equal(ResultStatusFlag.Error, ProxyHelper.GetResultStatus(results).Status);
            Assert.Equal((1, 0), (pipeType.RoutingPreferenceManager.GetNumberOfRules(RoutingPreferenceRuleGroupType.Elbows), pipeType.RoutingPreferenceManager.GetNumberOfRules(RoutingPreferenceRuleGroupType.Junctions)));
        }

        [Fact]
        public void FamilyTypeExistsOnlyForANameInItsOwnCategoryIgnoringCase()
        {
            var model = new Model();
            model.Add(new PipeType { Name = "PE 100" });
            // CreateDuctTypes and CreateFlexDuctTypes make a type of the same name for each shape the sizes need.
            model.Add(new Autodesk.Revit.DB.Mechanical.DuctType(ConnectorProfileType.Rectangular) { Name = "Galvanised" });
            // Two duct types and two flex duct types share a name, one per profile shape, and
            // `IsFamilyTypeExist` must still answer true for that name.
            model.Add(new Autodesk.Revit.DB.Mechanical.DuctType(ConnectorProfileType.Round) { Name = "Galvanised" });
            model.Add(new Autodesk.Revit.DB.Mechanical.FlexDuctType(ConnectorProfileType.Rectangular) { Name = "Flex" });
            model.Add(new Autodesk.Revit.DB.Mechanical.FlexDuctType(ConnectorProfileType.Round) { Name = "Flex" });
            bool Exists(string name, SystemFamilyType type) => SystemFamilyHelper.IsFamilyTypeExist(model.Document, name, type);

            // Expected matches in order: a lower-case name in its own category, a pipe name asked
            // as flex pipe, a duct name, a pipe name asked as duct, and a flex duct name.
            Assert.Equal(new[] { true, false, true, false, true },
                new[] { Exists("pe 100", SystemFamilyType.Pipe), Exists("PE 100", SystemFamilyType.FlexPipe), Exists("Galvanised", SystemFamilyType.Duct), Exists("PE 100", SystemFamilyType.Duct), Exists("Flex", SystemFamilyType.FlexDuct) });
        }

        [Fact]
        public void CheckForBccUpdateReloadsOutdatedFamiliesUpdatesTheirKeyAndTellsTheUser()
        {
            var model = new Model();
            var outdated = AddContent("Gate valve DN80", new DateTime(2024, 1, 1));
            var current = AddContent("Check valve DN80", new DateTime(2024, 1, 1));
            var outdatedInstances = Insert(model, outdated.Id);
            var currentInstances = Insert(model, current.Id);
            // A newer change date on the outdated content is what the command must detect.
            outdated.ChangeDate = new DateTime(2024, 6, 1, 8, 0, 0);

            var console = new StringWriter();
            var standardOutput = Console.Out;
            // Captures the command's console summary. The `finally` restores the real output even
            // if `Execute` throws, so later tests do not write into this buffer.
            Console.SetOut(console);
            string message = null;
            try
            {
                Assert.Equal(Result.Succeeded, ((IExternalCommand)new CheckForBccUpdateCommand()).Execute(new ExternalCommandData { Application = model.UIApplication }, ref message, new ElementSet()));
            }
            finally
            {
                Console.SetOut(standardOutput);
            }

            // Only the outdated instance's key moves to the new change date, and only its family
            // appears in the summary.
            Assert.Equal("20240601080000", Value(outdatedInstances.Single(), Parameters.RFC_BccKey));
            Assert.Equal("20240101000000", Value(currentInstances.Single(), Parameters.RFC_BccKey));
            Assert.Contains("BCC families updated: 1, not updated: 0.", console.ToString());
            Assert.Contains("Updated: Gate valve DN80", console.ToString());
            Assert.DoesNotContain("Check valve", console.ToString());
        }

        [Fact]
        public void AFamilyWhoseContentIsNoLongerInTheBccIsReportedAndTheOthersAreStillChecked()
        {
            var model = new Model();
            var gone = AddContent("Old strainer", new DateTime(2024, 1, 1));
            var outdated = AddContent("Gate valve DN100", new DateTime(2024, 1, 1));
            var goneInstances = Insert(model, gone.Id);
            Insert(model, outdated.Id);
            // Repoints the first content's instances to an id the API does not know, so looking
            // them up fails.
            ParameterHelper.SetBccParameter(model.Document, goneInstances.Select(x => x.UniqueId).ToList(), UnknownContentId, "20240101000000");
            outdated.ChangeDate = new DateTime(2024, 2, 1);

            // Returns the names of the reloaded families and, for failures, "family name: message"
            // lines. One failure does not stop the remaining families from being checked.
            var (updated, failed) = CheckForBccUpdateCommand.ReloadOutdatedFamilies(model.UIApplication);

            Assert.Equal(new[] { "Gate valve DN100" }, updated);
            Assert.Equal(new[] { "Old strainer: The BIM content was not found." }, failed);
        }
    }
}
