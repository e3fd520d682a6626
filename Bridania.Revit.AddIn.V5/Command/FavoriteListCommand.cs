using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

/// <summary>The BIM content window on the user's favorite lists (same proxy as Content).</summary>
[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class FavoriteListCommand : BccCommand
{
    /// <summary>
    /// Only the route and title differ. Window reuse and reopening after an insertion come from
    /// BccCommand.
    /// </summary>
    private protected override string Route => Routes.BccFavoriteList;

    private protected override string Title => WindowTitles.FavoriteList;
}
