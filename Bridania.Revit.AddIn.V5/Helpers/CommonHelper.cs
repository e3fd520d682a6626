using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class CommonHelper
{
    /// <summary>
    /// Folder for the files the add-in writes before uploading or loading them (IFC exports, downloaded families).
    /// </summary>
    internal static string TemporaryFileStorageLocation
    {
        get
        {
            var folder = Path.Combine(Path.GetTempPath(), Constants.AddInFolder);
            // Runs on every read. CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>
    /// Opens the url in the default browser.
    /// </summary>
    internal static void GoTo(string url)
    {
        // UseShellExecute lets the shell open the url in the default browser instead of starting
        // it as a program.
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }
}
