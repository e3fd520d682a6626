using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Api.StandIn;
using Bridania.Revit.AddIn.V5;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Revit.Async;

namespace Bridania.Revit.Tests
{
    /// <summary>
    /// The add-in's process-wide state as App.OnStartup leaves it, against the API stand-in hosted in-process:
    /// telemetry, local storage in a temp folder, the settings' ApiUrl pointed at the stand-in, a signed-in user.
    /// </summary>
    public sealed class AddInFixture : IDisposable
    {
        /// <summary>
        /// There is one server for the whole collection. It is started before the constructor body,
        /// so Api.Url is ready there.
        /// </summary>
        public BridaniaApiServer Api { get; } = new BridaniaApiServer().Start();

        public AddInFixture()
        {
            // LocalStorageHelper keeps its files under LocalApplicationData, which Mono takes from XDG_DATA_HOME.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "bridania-tests"));
            TelemetryHandler.Initialize("2024");
            typeof(Urls).GetProperty(nameof(Urls.ApiUrl))!.SetValue(null, Api.Url);
            Common.SetPluginEnvironment(new Model().ControlledApplication);
            SignIn();
        }

        /// <summary>Stores and sets a user the stand-in issued a token to, as the sign-in page does.</summary>
        public void SignIn() => Common.SetUser(Api.AddUser("Tester"));

        public void Dispose() => Api.Dispose();
    }

    [CollectionDefinition("Add-in state")]
    public sealed class AddInStateCollection : ICollectionFixture<AddInFixture> { }

    /// <summary>A stand-in Revit session: one document with a level and its plan as the active view.</summary>
    public sealed class Model
    {
        public Application Application { get; } = new();
        public Document Document { get; }
        public UIApplication UIApplication { get; }
        public UIControlledApplication ControlledApplication { get; }
        public UIDocument UIDocument { get; }
        public Level Level { get; }

        public Model()
        {
            Document = new Document(Application);
            UIDocument = new UIDocument(Document);
            UIApplication = new UIApplication(Application) { ActiveUIDocument = UIDocument };
            ControlledApplication = new UIControlledApplication(UIApplication);
            // Each Model initializes RevitTask again with its own application.
            RevitTask.Initialize(ControlledApplication);
            Level = Document.Add(new Level { Name = "Level 1" });
            UIDocument.ActiveView = Document.Add(new ViewPlan(), levelId: Level.Id);
        }

        public T Add<T>(T element, BuiltInCategory? category = null) where T : Element
            => Document.Add(element, category, levelId: Level.Id);
    }
}
