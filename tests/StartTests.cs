/*
 * Drives App.OnStartup against fixture.Api's version settings, and App's document event handlers.
 * Results are read from the API call log, the text written to a captured console and the ribbon
 * panels. The constructor hooks the log and redirects Console.Out. Dispose undoes that and
 * restores the user, user settings and telemetry client saved when the instance was created,
 * because starting the add-in replaces them in static state shared across the collection.
 */
using System.Diagnostics;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Microsoft.ApplicationInsights;

namespace Bridania.Revit.Tests
{
    // Add-in start: App.OnStartup against the API stand-in's version check, App's document events, OnShutdown.
    [Collection("Add-in state")]
    public sealed class StartTests : IDisposable
    {
        private readonly AddInFixture fixture;
        private readonly Model model = new();
        /// <summary>
        /// Receives each line fixture.Api logs, such as the CheckVersion call.
        /// </summary>
        private readonly List<string> apiLog = new();
        private readonly StringWriter console = new();
        private readonly TextWriter originalConsole = Console.Out;
        /// <summary>
        /// Captured at construction, before any test starts the add-in.
        /// </summary>
        private readonly (UserDto User, UserSettingDto? Setting, TelemetryClient Telemetry) saved = (Common.User, Common.UserSettingDto, TelemetryHandler.TelemetryClient);

        public StartTests(AddInFixture fixture)
        {
            this.fixture = fixture;
            fixture.Api.Log = apiLog.Add;
            Console.SetOut(console);
        }

        // OnStartup reads the stored user and settings and re-creates the telemetry client: put back what the fixture set.
        public void Dispose()
        {
            Console.SetOut(originalConsole);
            (fixture.Api.Log, fixture.Api.MinimumPluginVersion, fixture.Api.LatestPluginVersion, fixture.Api.DownloadUrl) = (null, null, null, null);
            Common.SetUser(saved.User);
            // Restored through reflection, looked up as a non-public static property.
            typeof(Common).GetProperty(nameof(Common.UserSettingDto), BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, saved.Setting);
            TelemetryHandler.TelemetryClient = saved.Telemetry;
        }

        [Fact]
        public void AnUnsupportedVersionCancelsTheStartWithTheUnsupportedVersionDialogBeforeTheRibbon()
        {
            // A minimum of 99.0 is above the running add-in's version, so the version check must
            // report ShouldUpgrade and cancel the start.
            fixture.Api.MinimumPluginVersion = "99.0";
            // Let OnStartup build the plug-in environment itself (it is set once per process).
            typeof(Common).GetProperty(nameof(Common.PluginEnvironment), BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
            var app = new App();

            Assert.Equal(Result.Cancelled, app.OnStartup(model.ControlledApplication));

            // The expected log and dialog text embed the add-in assembly's product version.
            var version = FileVersionInfo.GetVersionInfo(typeof(App).Assembly.Location).ProductVersion;
            Assert.Contains($"CheckVersion: plug-in {version}, Revit 2024, OS {Environment.OSVersion} -> ShouldUpgrade True", string.Join("\n", apiLog));
            Assert.Contains("TaskDialog 'Unsupported version': Unsupported Bridania Revit Add-In version", console.ToString());
            Assert.Contains($"Version {version} of the Bridania Revit Add-In is no longer supported (minimum 99.0).", console.ToString());
            Assert.Contains("[CommandLink1] Bridania.nl", console.ToString());
            // No ribbon panel was made, so asking for the add-in's tab throws.
            Assert.Throws<ArgumentException>(() => model.UIApplication.GetRibbonPanels("Bridania Family"));
            // Shutting down still succeeds after a cancelled start.
            Assert.Equal(Result.Succeeded, app.OnShutdown(model.ControlledApplication));
        }

        [Fact]
        public void ANewerVersionShowsTheUpdateDialogAndTheStartGoesOnToTheRibbon()
        {
            (fixture.Api.LatestPluginVersion, fixture.Api.DownloadUrl) = ("99.0", "https://bridania.nl/download");

            // Under Mono the start stops at the first ribbon icon (Menu.GetBitmapImageFromSvg names WPF's BitmapImage).
            _ = Record.Exception(() => new App().OnStartup(model.ControlledApplication));

            // The update dialog appears during start, before the ribbon code that fails here, and
            // the tab's first panel is User.
            Assert.Contains("TaskDialog 'Update available': Bridania Revit Add-In update available", console.ToString());
            Assert.Contains("Version 99.0 of the Bridania Revit Add-In is available", console.ToString());
            Assert.Contains("[CommandLink1] Download", console.ToString());
            Assert.Equal("User", model.UIApplication.GetRibbonPanels("Bridania Family").First().Name);
        }

        [Fact]
        public void DocumentChangesMarkTheProjectForSyncExceptGroupingAndClosingTheDocumentForgetsIt()
        {
            var projectGuid = Guid.NewGuid();
            // The project guid is stored in the document, so changes to this document are tracked
            // under that guid in SyncRequired.
            Assert.True(ParameterHelper.SetProjectDetails(model.Document, new BomProjectDto { ProjectGuid = projectGuid }));
            // App's static change state is saved and cleared so the assertions start from empty;
            // the finally block puts it back.
            var (modified, acquireViews) = (App.ModifiedElementIds, App.IsAcquireViewChanged);
            (App.ModifiedElementIds, App.IsAcquireViewChanged) = (new(), false);
            Subscribe(new App(), model.ControlledApplication.ControlledApplication);
            try
            {
                // A change made in a transaction named Group must neither mark the project nor
                // record the modified level.
                model.Document.ExecuteWithinTransaction(AddIn.V5.Constants.TransactionNames.Group, () => model.Level.Name = "Level A");
                Assert.False(App.SyncRequired.ContainsKey(projectGuid));
                Assert.Empty(App.ModifiedElementIds);

                // The same kind of change under the AcquireViews transaction name marks the
                // project, sets IsAcquireViewChanged and records the level's id.
                model.Document.ExecuteWithinTransaction(AddIn.V5.Constants.TransactionNames.AcquireViews, () => model.Level.Name = "Level B");
                Assert.True(App.SyncRequired[projectGuid]);
                Assert.True(App.IsAcquireViewChanged);
                Assert.Equal(new[] { model.Level.Id }, App.ModifiedElementIds);

                // Closing the document removes its project from SyncRequired.
                model.Document.Close();
                Assert.False(App.SyncRequired.ContainsKey(projectGuid));
            }
            finally
            {
                (App.ModifiedElementIds, App.IsAcquireViewChanged) = (modified, acquireViews);
                // Removed in case the assertions stopped before the close.
                App.SyncRequired.Remove(projectGuid);
            }
        }

        // OnStartup subscribes App's document handlers after CreateMenu, which cannot run here (WPF): subscribe them as it does.
        private static void Subscribe(App app, ControlledApplication application)
        {
            // Each pair names a ControlledApplication event and App's private instance handler for
            // it.
            foreach (var (eventName, handler) in new[] { ("DocumentChanged", "ControlledApplication_DocumentChanged"), ("DocumentClosing", "ControlledApplication_DocumentClosing") })
            {
                var revitEvent = typeof(ControlledApplication).GetEvent(eventName);
                // The delegate is built for the event's own handler type and bound to this App
                // instance.
                revitEvent.AddEventHandler(application, Delegate.CreateDelegate(revitEvent.EventHandlerType, app, typeof(App).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)!));
            }
        }
    }
}
