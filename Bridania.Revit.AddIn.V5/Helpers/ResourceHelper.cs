using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class ResourceHelper
{
    /// <summary>
    /// The add-in assembly and the name of its embedded resource for the file (Constants.ResourcePath), or an empty name when it has none.
    /// </summary>
    internal static (Assembly assembly, string resourceName) GetEmbeddedResource(string fileName)
    {
        var assembly = Assembly.GetExecutingAssembly();
        var resourceName = Constants.ResourcePath(fileName);

        // The match is exact and ordinal. Callers must check for the empty name before opening the
        // resource stream.
        return (assembly, assembly.GetManifestResourceNames().Contains(resourceName) ? resourceName : string.Empty);
    }
}
