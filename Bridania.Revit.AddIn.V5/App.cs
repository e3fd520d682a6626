/*
 * Starts the add-in inside Revit and keeps its ribbon menu in step with login, project and
 * selection state. OnStartup sets up assembly resolution, telemetry, the async task bridge, the
 * environment and the stored user data. It then asks a remote service whether this version is
 * still supported. If an upgrade is required, it returns Cancelled before any menu or event
 * handler exists. Otherwise it wires selection, view and document events. These events share
 * static state: HasProjectGuid is cached by UpdateMenu and read on selection, while change events
 * fill SyncRequired and ModifiedElementIds.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Utility.Services;
using Revit.Async;
using Document = Autodesk.Revit.DB.Document;

namespace Bridania.Revit.AddIn.V5;

[ExcludeFromCodeCoverage]
public sealed class App : Menu, IExternalApplication
{
    /// <summary>
    /// Keyed by project GUID. DocumentChanged only ever stores true here, and DocumentClosing
    /// removes the key, so a present key means the project changed while its document was open.
    /// </summary>
    internal static Dictionary<Guid, bool> SyncRequired { get; set; } = new();
    /// <summary>
    /// Created once when the class is first used and only readable from outside.
    /// </summary>
    internal static Guid QuickScanGuid { get; private set; } = Guid.NewGuid();
    internal static IScanLogService ScanLogService { get; set; } = new ScanLogService();
    /// <summary>
    /// Grows on every recorded change and may hold duplicate ids from several documents. Nothing in
    /// this class clears it.
    /// </summary>
    internal static List<ElementId> ModifiedElementIds { get; set; } = [];

    private SelectionChangedWatcher? selectionChangedWatcher;
    private EventHandler<ViewActivatedEventArgs>? viewActivatedHandler;
    /// <summary>
    /// Result of the last project-active check. It keeps its previous value whenever UpdateMenu
    /// runs without authentication or without a document.
    /// </summary>
    private static bool HasProjectGuid;
    
    /// <summary>
    /// Set when a change comes from the Acquire Views transaction. This class never resets it.
    /// </summary>
    internal static bool IsAcquireViewChanged { get; set; } = false;

    public Result OnStartup(UIControlledApplication application)
    {
        // Registered before the steps below so any dependency they load can be found next to the
        // add-in.
        AppDomain.CurrentDomain.AssemblyResolve += OnResolveAssembly;
        
        TelemetryHandler.Initialize(application.ControlledApplication.VersionNumber);
        
        RevitTask.Initialize(application);
        
        Models.Common.SetPluginEnvironment(application);

        Models.Common.SetUser(LocalStorageHelper.GetUserData());
        Models.Common.SetUpUserSetting(LocalStorageHelper.GetUserSetting());

        // The version check blocks on a web request. A failure is sent to telemetry and rethrown,
        // so startup fails.
        try
        {
            if (CheckAddInVersion())
            {
                return Result.Cancelled;
            }
        }
        catch (Exception e)
        {
            TelemetryHandler.TelemetryClient.TrackException(e);
            throw;
        }
        
        selectionChangedWatcher = new SelectionChangedWatcher(application);
        selectionChangedWatcher.SelectionChanged += SelectionChangedWatcher_SelectionChanged;

        CreateMenu(application);

        // Kept in a field so OnShutdown can unsubscribe the same delegate.
        viewActivatedHandler = OnViewActivated;
        application.ViewActivated += viewActivatedHandler;
        
        // No document is passed yet, so HasProjectGuid stays false and the project panels start
        // disabled.
        UpdateMenu(AuthenticationHelper.IsAuthenticated(false, null));

        application.ControlledApplication.DocumentChanged += ControlledApplication_DocumentChanged;
        application.ControlledApplication.DocumentClosing += ControlledApplication_DocumentClosing;

        return Result.Succeeded;
    }

    
    /// <summary>
    /// Update Bridania Revit addin menu
    /// </summary>
    /// <param name="authenticated">True if user is authenticated</param>
    /// <param name="document">Current Document</param>
    /// <param name="elementSelected">True if user has selected 1 element</param>
    internal static void UpdateMenu(bool authenticated, Document? document = null, bool? elementSelected = null)
    {
        // A null document gives false.
        var isInSheetView = document?.ActiveView is ViewSheet;
        
        if (authenticated && document is not null)
        {
            // Refreshed only when both conditions hold.
            HasProjectGuid = ProjectHelper.IsProjectActive(ParameterHelper.GetProjectGuidValue(document), false);
        }

        UpdatePanels(authenticated, HasProjectGuid, isInSheetView);

        // Null leaves the selection buttons as they are. OnViewActivated passes false, so
        // switching views disables them until the selection changes again.
        if (elementSelected is not null)
        {
            EnableOnSelection(elementSelected.Value);
        }
    }

    private void ControlledApplication_DocumentChanged(object? sender, DocumentChangedEventArgs e)
    {
        var transactionNames = e.GetTransactionNames();
        // Changes from grouping or ungrouping neither mark a sync nor record element ids.
        if (transactionNames.Contains(Constants.TransactionNames.Group) 
            || transactionNames.Contains(Constants.TransactionNames.Ungroup))
        {
            return;
        }

        if (transactionNames.Contains(Constants.TransactionNames.AcquireViews))
        {
            IsAcquireViewChanged = true;
        }

        ModifiedElementIds.AddRange(e.GetModifiedElementIds());
        // Every other change flags the document's project. Documents with the same GUID share one
        // flag.
        var guid = e.GetDocument()!.GetProjectGuidValue();
        SyncRequired[guid] = true;
    }

    private void ControlledApplication_DocumentClosing(object? sender, DocumentClosingEventArgs e)
    {
        var guid = e.Document!.GetProjectGuidValue();
        if (SyncRequired.ContainsKey(guid))
        {
            SyncRequired.Remove(guid);
        }
    }

    public Result OnShutdown(UIControlledApplication application)
    {
        application.ViewActivated -= viewActivatedHandler;
        TelemetryHandler.TelemetryClient.Flush();

        return Result.Succeeded;
    }

    private static void OnViewActivated(object? sender, ViewActivatedEventArgs e)
    {
        UpdateMenu(AuthenticationHelper.IsAuthenticated(false, null), e.Document, false);
    }

    private static bool CheckAddInVersion()
    {
        // Returns true only when ShouldUpgrade is set. CanUpgrade alone shows a notice and lets
        // startup continue.
        var response = RestService.For<Services.IPluginService>(Urls.ApiUrl).CheckVersion(Models.Common.PluginEnvironment).GetAwaiter().GetResult();
        if (response.ShouldUpgrade)
        {
            TaskDialogHelper.ShowError("Unsupported version", 
                "Unsupported Bridania Revit Add-In version", 
                response.Message ?? "This version of the Bridania Revit Add-In is not supported. Go to Bridania.nl and download the latest version of the Bridania Revit Add-In.",
                response.DownloadUrl is not null ? "Download" : "Bridania.nl",
                response.DownloadUrl ?? "https://bridania.nl");            
        }
        else if (response.CanUpgrade)
        {
            // The dialog offers a download button only when a URL is given.
            if (!string.IsNullOrEmpty(response.DownloadUrl))
            {
                TaskDialogHelper.ShowInformation("Update available", "Bridania Revit Add-In update available", response.Message, "Download", response.DownloadUrl);                                
            }
            else
            {
                TaskDialogHelper.ShowInformation("Update available", "Bridania Revit Add-In update available", response.Message);                               
            }            
        }

        return response.ShouldUpgrade;
    }

    private void SelectionChangedWatcher_SelectionChanged(object? sender, EventArgs e)
    {
        // For example, three selected elements still leave the buttons disabled if the last
        // checked document had no active project.
        EnableOnSelection(selectionChangedWatcher!.Selection.Count > 0 && HasProjectGuid);
    }

    private Assembly? OnResolveAssembly(object? sender, ResolveEventArgs args)
    {
        // Candidate files are looked up in the folder that holds the add-in assembly.
        var location = Path.GetDirectoryName(Models.Common.AssemblyLocation)!;

        // Any requested version of these two assemblies gets the copy in that folder. LoadFrom
        // throws if that file is absent.
        if (args.Name.Contains("System.Text.Json"))
        {
            return Assembly.LoadFrom(Path.Combine(location, "System.Text.Json.dll"));
        }
        
        if (args.Name.Contains("System.Runtime.CompilerServices.Unsafe"))
        {
            return Assembly.LoadFrom(Path.Combine(location, "System.Runtime.CompilerServices.Unsafe.dll"));
        }

        var assemblyPath = Path.Combine(location, new AssemblyName(args.Name).Name + ".dll");
        if (File.Exists(assemblyPath))
        {
            return Assembly.LoadFrom(assemblyPath);
        }

        return null;
    }
}
