// The host (stand-in for Revit, not Revit): a short console program that plays Revit's part and no more, so that the add-in
// can be started on this machine. It reads the add-in's .addin manifest (Assembly, FullClassName), loads that assembly,
// creates the IExternalApplication and calls OnStartup with a stand-in UIControlledApplication (VersionNumber "2024"); then
// opens a stand-in document (one level and its floor plan as the active view, no other model content); then, when a command is
// named on the command line, runs that IExternalCommand (found by class name in the add-in assembly) with an ExternalCommandData
// for that document; then calls OnShutdown. It prints each step, each Result and every failure (exception type, message, where
// it was thrown, inner exceptions); the exit code is 1 when a step failed.
// As in Revit, a start that returns Cancelled or Failed unloads the add-in: no command, no OnShutdown. A start that throws is
// reported; the host then goes on (Revit would not load the add-in) so that the command's own path can still be seen here.
// Usage: mono Bridania.RevitHost.exe [CommandClassName] [--addin path/to/Bridania.Revit.AddIn.V5.addin]
//   The manifest defaults to the add-in's build output (Bridania.Revit.AddIn.V5/bin/<configuration>/net48/), found from this
//   program's own folder.
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Bridania.RevitHost
{
    public static class Program
    {
        private static bool failed;

        public static int Main(string[] args)
        {
            var addinIndex = Array.IndexOf(args, "--addin");
            var manifestPath = Path.GetFullPath(addinIndex >= 0 ? args[addinIndex + 1] : DefaultManifestPath());
            var commandName = args.Where((arg, i) => addinIndex < 0 || (i != addinIndex && i != addinIndex + 1)).FirstOrDefault();

            var (assemblyPath, className) = Step($"Reading the manifest {manifestPath}", () => ReadManifest(manifestPath));
            if (assemblyPath == null)
            {
                return 1;
            }
            var assembly = Step($"Loading {assemblyPath}", () => Assembly.LoadFrom(assemblyPath));
            var application = assembly == null ? null : Step($"Creating {className}", () => (IExternalApplication)Activator.CreateInstance(assembly.GetType(className, true)));
            if (application == null)
            {
                return 1;
            }

            var revit = new Application();
            var uiApplication = new UIApplication(revit);
            var controlledApplication = new UIControlledApplication(uiApplication);
            Console.WriteLine($"Revit stand-in, version {controlledApplication.ControlledApplication.VersionNumber}");

            var startup = Step("OnStartup", () => (Result?)application.OnStartup(controlledApplication));
            if (startup is Result.Cancelled or Result.Failed)
            {
                Console.WriteLine($"The start returned {startup}: Revit unloads the add-in (no command, no OnShutdown).");
                return 1;
            }
            if (startup == null)
            {
                Console.WriteLine("The start failed: Revit would not load the add-in. The host goes on to show the command's own path.");
            }

            Step("Opening the stand-in document (Level 1 and its floor plan as the active view)", () =>
            {
                var document = new Document(revit);
                var level = document.Add(new Level { Name = "Level 1" });
                uiApplication.ActiveUIDocument = new UIDocument(document);
                uiApplication.ActiveUIDocument.ActiveView = document.Add(new ViewPlan { Name = "Level 1" }, levelId: level.Id);
                return document;
            });

            if (commandName != null)
            {
                Step($"Running {commandName}", () =>
                {
                    var command = (IExternalCommand)Activator.CreateInstance(FindCommand(assembly, commandName));
                    var message = "";
                    var result = command.Execute(new ExternalCommandData { Application = uiApplication }, ref message, new ElementSet());
                    if (!string.IsNullOrEmpty(message))
                    {
                        Console.WriteLine($"  message: {message}");
                    }
                    return (Result?)result;
                });
            }

            Step("OnShutdown", () => (Result?)application.OnShutdown(controlledApplication));
            return failed ? 1 : 0;
        }

        private static string DefaultManifestPath()
        {
            // <root>/stubs/RevitHost/bin/<configuration>/net48/ -> <root>/Bridania.Revit.AddIn.V5/bin/<configuration>/net48/
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = folder.Parent!.Parent!.Parent!.Parent!.Parent!.FullName;
            return Path.Combine(root, "Bridania.Revit.AddIn.V5", "bin", folder.Parent.Name, folder.Name, "Bridania.Revit.AddIn.V5.addin");
        }

        // Revit reads <RevitAddIns><AddIn Type="Application"><Assembly/><FullClassName/></AddIn></RevitAddIns>; a relative
        // Assembly path is taken from the manifest's folder.
        private static (string AssemblyPath, string ClassName) ReadManifest(string manifestPath)
        {
            // Single() throws when the manifest holds no AddIn entry of Type "Application", or
            // more than one. Revit reads a manifest with several AddIn entries and loads each of
            // them.
            var addIn = XDocument.Load(manifestPath).Root!.Elements("AddIn").Single(e => (string)e.Attribute("Type") == "Application");
            var assemblyPath = Path.Combine(Path.GetDirectoryName(manifestPath)!, (string)addIn.Element("Assembly")!);
            return (assemblyPath, (string)addIn.Element("FullClassName")!);
        }

        private static Type FindCommand(Assembly assembly, string name)
        {
            Type?[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // The window classes derive from WPF types, which cannot be loaded here; the commands can.
                types = e.Types;
            }
            // Matched by name first: asking whether a command that holds a window field is an IExternalCommand loads BaseWindow.
            return types.Where(t => t != null && (t.Name == name || t.FullName == name)).SingleOrDefault(typeof(IExternalCommand).IsAssignableFrom)
                ?? throw new ArgumentException($"The add-in has no command class named {name}.");
        }

        private static T? Step<T>(string title, Func<T> step)
        {
            Console.WriteLine($"== {title}");
            try
            {
                var result = step();
                if (result is Result revitResult)
                {
                    Console.WriteLine($"   Result: {revitResult}");
                }
                return result;
            }
            catch (Exception e)
            {
                failed = true;
                var prefix = "   FAILED: ";
                for (var exception = e is TargetInvocationException { InnerException: { } inner } ? inner : e; exception != null; exception = exception.InnerException)
                {
                    Console.WriteLine($"{prefix}{exception.GetType().FullName}: {exception.Message}");
                    var frame = exception.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
                    if (frame != null)
                    {
                        Console.WriteLine($"     {frame}");
                    }
                    prefix = "   inner: ";
                }
                return default;
            }
        }
    }
}
