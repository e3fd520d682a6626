using System.Reflection;
using System.Text.Json;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5;
using Bridania.Revit.AddIn.V5.Commands;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Tests
{
    // Sign In, Sign Out, Setting, Synchronize with Model and the Schedule List page's call. The proxies
    // cannot be made here (BaseProxy's window field is a WPF type), so the page calls are driven through the helpers they
    // call. About, FAQ and BOM office Online only open a window or the browser: followed through the code.
    [Collection("Add-in state")]
    public class AccountAndSyncTests
    {
        private const BuiltInCategory PipeFittings = (BuiltInCategory)(-2008049);
        private readonly AddInFixture fixture;
        private readonly Model model = new();

        public AccountAndSyncTests(AddInFixture fixture)
        {
            this.fixture = fixture;
            fixture.SignIn();
        }

        private Result RunCommand(IExternalCommand command)
        {
            var message = "";
            return command.Execute(new ExternalCommandData { Application = model.UIApplication }, ref message, new ElementSet());
        }

        // The window is the first WPF type on the path: under Mono it cannot load, which shows the path reached it.
        private static void AssertOpensAWindow(Action action)
            => Assert.Contains("Presentation", Assert.ThrowsAny<Exception>(action).ToString());

        // The ribbon's User and BOM office panels as Menu builds them (Menu's icons need WPF, so the buttons carry none).
        private sealed class Ribbon : Menu
        {
            /// <summary>
            /// These are static and set only by Create, so a test must call Create before it reads
            /// them.
            /// </summary>
            public static RibbonPanel User, BomOffice;

            public static void Create(UIControlledApplication application)
            {
                application.CreateRibbonTab("Bridania Family");
                User = application.CreateRibbonPanel("Bridania Family", "User");
                User.AddItem(new PushButtonData("SignInButton", "Sign In", "", typeof(SignInCommand).FullName));
                User.AddItem(new PushButtonData("SignOutButton", "Sign Out", "", typeof(SignOutCommand).FullName));
                BomOffice = application.CreateRibbonPanel("Bridania Family", "BOM office");
                BomOffice.AddItem(new PushButtonData("ScanModelButton", "Synchronize\nwith Model", "", typeof(ScanModelCommand).FullName));
                BomOffice.AddItem(new PushButtonData("ScheduleButton", "Schedule List", "", typeof(ScheduleCommand).FullName));
                // panels is static and outlives each Create. Without the Clear, a second test's
                // Create would leave the earlier test's panels in the list beside the new ones.
                panels.Clear();
                panels.AddRange(new[] { User, BomOffice });
            }
        }

        [Fact]
        public void SignIn_AStoredUserWhoseTokenTheApiAcceptsIsSignedInWithoutAWindow()
        {
            var user = fixture.Api.AddUser("Anna");
            // What the SignIn page hands BaseProxy.SaveUserData, stored and read back as at start-up.
            LocalStorageHelper.SaveUserData(JsonSerializer.Serialize(user));
            // This reads back what was just stored, so the command sees the user as it would after
            // a restart.
            Common.SetUser(LocalStorageHelper.GetUserData());

            Assert.Equal(Result.Succeeded, RunCommand(new SignInCommand()));
            Assert.Equal(("Anna", user.Token), (Common.User.UserLabel, Common.User.Token));
            // No file in the storage folder may hold the token as plain text.
            Assert.DoesNotContain(Directory.GetFiles(LocalStorageHelper.GetFolder()), f => File.ReadAllText(f).Contains(user.Token));
        }

        [Fact]
        public void SignIn_ARefusedTokenIsCheckedAndTheUserKeptForTheRefreshPageWithNoUserTheSignInPageAsksNothing()
        {
            var calls = new List<string>();
            fixture.Api.Log = calls.Add;
            try
            {
                LocalStorageHelper.SaveUserData(JsonSerializer.Serialize(new UserDto { Id = 1, Token = "not-issued-by-the-api" }));
                Common.SetUser(LocalStorageHelper.GetUserData());
                AssertOpensAWindow(() => RunCommand(new SignInCommand()));
                // A stored user costs exactly one API call, the account check. A 401 from that
                // check leads to the window, not to an exception.
                Assert.Equal(new[] { "GET /api/account -> 401" }, calls);
                // A refused token does not delete the stored user, so the page can still offer it
                // for refresh.
                Assert.Equal("not-issued-by-the-api", LocalStorageHelper.GetUserData().Token);

                calls.Clear();
                Common.SetUser(null);
                AssertOpensAWindow(() => RunCommand(new SignInCommand()));
                // With no user, the command goes to the page without asking the API anything.
                Assert.Empty(calls);
            }
            finally
            {
                // The fixture is shared by the whole collection. Left set, later tests would keep
                // adding to this test's list.
                fixture.Api.Log = null;
            }
        }

        [Fact]
        public void EncryptingTheSameTextTwiceGivesTwoCipherTextsThatBothDecryptToIt()
        {
            const string text = "the same sixteen bytes, and more";
            var (first, second) = (EncryptionHelper.EncryptString("key", text), EncryptionHelper.EncryptString("key", text));

            // Encrypting the same text twice never gives the same result. So a stored value cannot
            // be checked by comparing it with a fresh encryption.
            Assert.NotEqual(first, second);
            Assert.Equal((text, text), (EncryptionHelper.DecryptString("key", first), EncryptionHelper.DecryptString("key", second)));
        }

        [Fact]
        public void SignOut_ForgetsTheUserAndHisStoredDataAndTheMenuOffersSignIn()
        {
            Ribbon.Create(model.ControlledApplication);
            LocalStorageHelper.SaveUserData(JsonSerializer.Serialize(fixture.Api.AddUser("Bram")));
            Common.SetUser(LocalStorageHelper.GetUserData());
            App.UpdateMenu(AuthenticationHelper.IsAuthenticated(false, null));
            // Signed in: the panel shows the user's label, Sign In is hidden, and Sign Out and the
            // BOM office panel show.
            Assert.Equal(("Bram", false, true, true), (Ribbon.User.Title, Ribbon.User.GetItems()[0].Visible, Ribbon.User.GetItems()[1].Visible, Ribbon.BomOffice.Visible));

            Assert.Equal(Result.Succeeded, RunCommand(new SignOutCommand()));

            Assert.Null(Common.User);
            Assert.Null(LocalStorageHelper.GetUserData());
            Assert.False(AuthenticationHelper.IsAuthenticated(false, null));
            // After sign out, every one of those is reversed, and the title goes back to "User".
            Assert.Equal(("User", true, false, false), (Ribbon.User.Title, Ribbon.User.GetItems()[0].Visible, Ribbon.User.GetItems()[1].Visible, Ribbon.BomOffice.Visible));
        }

        [Fact]
        public void Setting_TheSignedInUsersSettingsAreTakenAndAnotherUsersAreNot()
        {
            string Settings(int userId, string shortcut) => $"{{\"UserId\":{userId},\"HasAutoSaveEnabled\":true,\"KeyboardShortcuts\":[{{\"Command\":\"Quick Scan\",\"Shortcut\":\"{shortcut}\",\"Path\":\"Bridania Family > Toolbox\"}}]}}";
            // SettingProxy.UpdateUserSettings: save, then read back into Common.
            LocalStorageHelper.SaveUserSetting(Settings(Common.User.Id, "QS"));
            Common.SetUpUserSetting(LocalStorageHelper.GetUserSetting());
            // These settings belong to another UserId. Loading them must leave the signed-in
            // user's settings in place, so the shortcut stays "QS".
            LocalStorageHelper.SaveUserSetting(Settings(Common.User.Id + 1000, "XX"));
            Common.SetUpUserSetting(LocalStorageHelper.GetUserSetting());

            Assert.True(Common.UserSettingDto.HasAutoSaveEnabled);
            Assert.Equal(("QS", "Bridania Family > Toolbox"), (Common.UserSettingDto.KeyboardShortcuts.Single().Shortcut, Common.UserSettingDto.KeyboardShortcuts.Single().Path));
        }

        [Fact]
        public void Setting_TheEmbeddedShortcutTemplateHasOneRevitEntryPerBridaniaButton()
        {
            var (assembly, resourceName) = ResourceHelper.GetEmbeddedResource("keyboard-shortcuts.xml");
            using var stream = assembly.GetManifestResourceStream(resourceName);

            var template = XDocument.Load(stream);

            var items = template.Root!.Elements("ShortcutItem").ToList();
            Assert.Equal("Shortcuts", template.Root.Name.LocalName);
            // There is one distinct name per button. This count must change whenever a Bridania
            // button is added or removed.
            Assert.Equal(26, items.Select(i => (string)i.Attribute("CommandName")).Distinct().Count());
            // The names are the buttons' texts, including the line break in the text.
            Assert.Contains(items, i => (string)i.Attribute("CommandName") == "Synchronize\nwith Model");
            // Revit's id of an add-in button: CustomCtrl_%CustomCtrl_%<tab>%<panel>%<button name>; Paths is <tab>><panel>.
            Assert.All(items, i => Assert.StartsWith($"CustomCtrl_%CustomCtrl_%{((string)i.Attribute("Paths")).Replace('>', '%')}%", (string)i.Attribute("CommandId")));
        }

        [Fact]
        public async Task ScheduleList_ArticlesThePageMarksSpecialAreWrittenOnTheirElements()
        {
            var pipe = model.Add(new Pipe());
            var other = model.Add(new Pipe());
            // ScheduleDetailsProxy.UpdateElementsFromUnknownToSpecial passes the page's JSON on to ProxyHelper.
            var articles = $"[{{\"IsSpecial\":true,\"Manufacturer\":\"Acme\",\"Description\":\"Custom valve\",\"ReferenceNumber\":\"S-7\",\"ElementUniqueIds\":\"{pipe.UniqueId}\"}}]";

            Assert.True(await ProxyHelper.UpdateElementsFromUnknownToSpecial(articles));

            Assert.Equal(("Yes", "Custom valve", "S-7"), (ParameterHelper.GetParameterValueAsString(pipe, Parameters.RFC_Special),
                ParameterHelper.GetParameterValueAsString(pipe, Parameters.RFC_Description), ParameterHelper.GetParameterValueAsString(pipe, Parameters.RFC_Reference_Number)));
            // An element whose UniqueId the page did not list is left without the parameter.
            Assert.Equal("", ParameterHelper.GetParameterValueAsString(other, Parameters.RFC_Special));
        }

        // --- Synchronize with Model

        /// <summary>A fitting with its article data on the instance (GTIN) and the type (article number, manufacturer),
        /// a part nested in it, a pipe, and an assembly holding the pipe.</summary>
        private sealed class SyncModel
        {
            public readonly Element Elbow, Nested, Pipe;
            public AssemblyInstance Assembly = null!;

            public SyncModel(Model model)
            {
                var document = model.Document;
                var elbowType = new FamilySymbol(document.Add(new Family { Name = "Elbow 90" })) { Name = "DN50" };
                elbowType.AddParameter("Artikelnummer", StorageType.String, "EL 50 90");
                elbowType.AddParameter("Manufacturer", StorageType.String, "Acme Fittings");
                document.Add(elbowType, PipeFittings);
                var elbow = new FamilyInstance { Name = "DN50" };
                elbow.AddParameter("GTIN", StorageType.String, "8712345678906");
                Elbow = document.Add(elbow, PipeFittings, elbowType.Id, model.Level.Id, new LocationPoint(new XYZ(1, 2, 0)));
                var nestedType = document.Add(new FamilySymbol(document.Add(new Family { Name = "Gasket" })) { Name = "G50" }, PipeFittings);
                // The nested part is reported with the elbow as its parent and with no location.
                Nested = document.Add(new FamilyInstance(superComponent: elbow) { Name = "G50" }, PipeFittings, nestedType.Id, model.Level.Id); // no location of its own
                var pipeType = document.Add(new PipeType { Name = "PVC" });
                Pipe = AddPipe(model, pipeType.Id, 0);
                // The assembly is created inside a transaction, as Revit requires of model
                // changes.
                document.ExecuteWithinTransaction("Assembly", () => Assembly = AssemblyInstance.Create(document, new List<ElementId> { Pipe.Id }, Pipe.Category.Id));
            }

            public static Element AddPipe(Model model, ElementId pipeTypeId, double y)
            {
                var pipe = new Pipe { Name = "PVC" };
                pipe.AddParameter("Length", StorageType.Double, 10.0, isReadOnly: true);
                // Revit keeps lengths in feet. 50 / 304.8 ft is 50 mm, and the length of 10 ft is
                // 3048 mm.
                pipe.AddParameter("Diameter", StorageType.Double, 50 / 304.8, BuiltInParameter.RBS_PIPE_DIAMETER_PARAM, true);
                return model.Document.Add(pipe, typeId: pipeTypeId, levelId: model.Level.Id, location: new LocationCurve(new Curve(new XYZ(0, y, 0), new XYZ(10, y, 0))));
            }
        }

        private Guid AddProject(string name)
        {
            var guid = Guid.NewGuid();
            var project = fixture.Api.AddProject(guid, name);
            (project.WorkNumber, project.City) = ("W-42", "Delft");
            // These map the API's default parameters to the names set on the fitting and its type,
            // so that GTIN, article number and manufacturer are found.
            fixture.Api.AddDefaultParameter("gtin", "GTIN", 1);
            fixture.Api.AddDefaultParameter("artikelnummer", "Artikelnummer", 1);
            fixture.Api.AddDefaultParameter("fabrikant", "Manufacturer", 1);
            // ScanModelProcess keeps the search parameters for the Revit session: start as a new session reading these.
            typeof(ScanModelProcess).GetField("gtinIdentifiers", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
            return guid;
        }

        private Result Synchronize(Guid projectGuid) => SyncHelper.Scan(model.Document, projectGuid, showProgress: false);

        [Fact]
        public void Synchronize_TheFirstSyncWritesTheProjectAndPostsEveryElementWithItsArticleDataTheAssemblyAndTheLog()
        {
            var sync = new SyncModel(model);
            var projectGuid = AddProject("Tower");
            // ScanModelCommand first saves the modified model (auto-save on): a new model has no file yet and goes on unsaved.
            DocumentHelper.ValidateChanges(model.Document, true);
            // The model is still modified, because a document with no path is not saved.
            Assert.True(model.Document.IsModified);

            Assert.True(SyncHelper.SetProjectDetails(model.Document, projectGuid));
            Assert.Equal((projectGuid, "Tower", "W-42", "Delft"), (model.Document.GetProjectGuidValue(), ParameterHelper.Get(model.Document, Parameters.RFC_Project_Name.Guid),
                ParameterHelper.Get(model.Document, Parameters.RFC_Work_Number.Guid), ParameterHelper.Get(model.Document, Parameters.RFC_City.Guid)));
            // The scan below runs when the project has no entry. The end of this test shows that a
            // finished scan stores false.
            App.SyncRequired.Remove(projectGuid);

            Assert.Equal(Result.Succeeded, Synchronize(projectGuid));

            var project = fixture.Api.GetProject(projectGuid);
            Assert.Equal(new[] { sync.Elbow, sync.Nested, sync.Pipe }.Select(e => e.UniqueId).OrderBy(x => x), project.Elements.Keys.OrderBy(x => x));
            var elbow = project.Elements[sync.Elbow.UniqueId];
            // The GTIN is sent padded to 14 digits ("8712345678906" becomes "08712345678906").
            // Spaces are taken out of the article number ("EL 50 90" becomes "EL5090").
            Assert.Equal(("08712345678906", "EL5090", "Acme Fittings", "Elbow 90", "DN50", "Pipe Fittings", false),
                (elbow.GTIN, elbow.ArticleNumber, elbow.Manufacturer, elbow.FamilyName, elbow.FamilyType, elbow.FamilyCategory, elbow.IsSystemFamily));
            // The location is sent as XYZ.ToString(). An element with no location of its own sends
            // null.
            Assert.Equal((new XYZ(1, 2, 0).ToString(), null), (elbow.LocationXYZ, project.Elements[sync.Nested.UniqueId].LocationXYZ));
            Assert.Equal(sync.Elbow.UniqueId, project.Elements[sync.Nested.UniqueId].ParentUniqueId);
            var pipe = project.Elements[sync.Pipe.UniqueId];
            // The diameter of 50/304.8 ft is sent as size "50", and the length of 10 ft as 3048
            // (mm).
            Assert.Equal((true, "50", 3048, sync.Assembly.UniqueId), (pipe.IsSystemFamily, pipe.Size, pipe.Length, pipe.AssemblyInstanceUniqueId));
            Assert.Equal(sync.Assembly.UniqueId, project.AssemblyTypes.Values.Single().AssemblyInstances.Single().UniqueId);
            // LastScannedBy is the user the constructor signed in.
            Assert.Equal((1, "Tester", false), (project.Project.ScanCount, project.Project.LastScannedBy, project.Project.IsScanInProgress));
            Assert.Contains(project.PerformanceLogs, log => log.Area == "ScanElements");
            Assert.False(App.SyncRequired[projectGuid]);

            model.Document.PathName = Path.Combine(Path.GetTempPath(), "Tower.rvt");
            DocumentHelper.ValidateChanges(model.Document, true);
            // Once the document has a path, ValidateChanges saves it and the modified flag clears.
            Assert.False(model.Document.IsModified);
        }

        [Fact]
        public void Synchronize_ASecondSyncSendsOnlyWhatChangedAndNothingWhileNoSyncIsRequired()
        {
            var sync = new SyncModel(model);
            // An equal copy of the assembly: a second instance of its type.
            var copy = SyncModel.AddPipe(model, sync.Pipe.GetTypeId(), 5);
            AssemblyInstance copyAssembly = null!;
            model.Document.ExecuteWithinTransaction("Assembly", () => copyAssembly = AssemblyInstance.Create(model.Document, new List<ElementId> { copy.Id }, copy.Category.Id));
            var projectGuid = AddProject("Second");
            SyncHelper.SetProjectDetails(model.Document, projectGuid);
            App.SyncRequired.Remove(projectGuid);
            Assert.Equal(Result.Succeeded, Synchronize(projectGuid));
            var elements = fixture.Api.GetProject(projectGuid).Elements;
            var (firstElbow, firstPipe) = (elements[sync.Elbow.UniqueId], elements[sync.Pipe.UniqueId]);
            // Both assemblies are reported as instances of one assembly type.
            Assert.Equal(2, fixture.Api.GetProject(projectGuid).AssemblyTypes.Values.Single().AssemblyInstances.Count());

            model.Document.ExecuteWithinTransaction("Change", () =>
            {
                sync.Elbow.GetParameters("GTIN").Single().Set("08711111111111");
                model.Document.Delete(new List<ElementId> { sync.Nested.Id, copyAssembly.Id, copy.Id });
            });
            // The first scan stored false for this project, so this scan sends nothing. The
            // elbow's record is still the same object.
            Assert.Equal(Result.Succeeded, Synchronize(projectGuid));
            Assert.Same(firstElbow, elements[sync.Elbow.UniqueId]);

            App.SyncRequired[projectGuid] = true; // as App's DocumentChanged handler sets it
            Assert.Equal(Result.Succeeded, Synchronize(projectGuid));

            Assert.Equal("08711111111111", elements[sync.Elbow.UniqueId].GTIN);
            Assert.False(elements.ContainsKey(sync.Nested.UniqueId));
            // The pipe did not change, so its record is not replaced.
            Assert.Same(firstPipe, elements[sync.Pipe.UniqueId]);
            // Deleting the copy's assembly leaves only the first instance under the type.
            Assert.Equal(sync.Assembly.UniqueId, fixture.Api.GetProject(projectGuid).AssemblyTypes.Values.Single().AssemblyInstances.Single().UniqueId);
            Assert.Equal(2, fixture.Api.GetProject(projectGuid).Project.ScanCount);
        }

        [Fact]
        public void Synchronize_AServerErrorFailsTheScanAndStillPostsThePerformanceLog()
        {
            new SyncModel(model);
            var projectGuid = AddProject("Failing");
            App.SyncRequired.Remove(projectGuid);
            // Only the posting of elements fails. Earlier steps of the scan have already run.
            fixture.Api.FailingRoutes.Add("POST /api/scans/{projectGuid}/elements");
            try
            {
                Assert.Equal(Result.Failed, Synchronize(projectGuid));
            }
            finally
            {
                // The routes are cleared in finally because the server is shared with the rest of
                // the collection.
                fixture.Api.FailingRoutes.Clear();
            }

            var project = fixture.Api.GetProject(projectGuid);
            Assert.Contains(project.PerformanceLogs, log => log.Area == "GetElementsFromPreviousScan");
            Assert.Equal(0, project.Project.ScanCount);
            // A failed scan must never record that no sync is required: there is either no entry
            // or true.
            Assert.False(App.SyncRequired.TryGetValue(projectGuid, out var required) && !required);
        }

        [Fact]
        public void ProjectHelper_OnlyAnActiveProjectPassesAndAnInactiveOneOpensTheWarningPage()
        {
            var active = AddProject("Active");
            var closed = Guid.NewGuid();
            fixture.Api.AddProject(closed, "Closed", BomProjectStatus.Closed);

            Assert.True(ProjectHelper.IsProjectActive(active, true));
            Assert.False(ProjectHelper.IsProjectActive(closed, false));
            Assert.False(ProjectHelper.IsProjectActive(Guid.NewGuid(), false));
            // The empty Guid gives false without opening the page, even when asked to show it.
            Assert.False(ProjectHelper.IsProjectActive(Guid.Empty, true));
            AssertOpensAWindow(() => ProjectHelper.IsProjectActive(closed, true));

            // A view activation with a stored token that the API refuses: the project's buttons go off, nothing is thrown.
            Ribbon.Create(model.ControlledApplication);
            SyncHelper.SetProjectDetails(model.Document, active);
            App.UpdateMenu(AuthenticationHelper.IsAuthenticated(false, null), model.Document, false);
            // Index 1 is the Schedule List button, which is enabled while the project is active.
            Assert.True(Ribbon.BomOffice.GetItems()[1].Enabled);
            Common.SetUser(new UserDto { Id = 1, Token = "expired" });
            Assert.False(ProjectHelper.IsProjectActive(active, true));
            App.UpdateMenu(AuthenticationHelper.IsAuthenticated(false, null), model.Document, false);
            Assert.False(Ribbon.BomOffice.GetItems()[1].Enabled);
        }
    }
}
