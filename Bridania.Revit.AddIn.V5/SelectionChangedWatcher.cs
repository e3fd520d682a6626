/*
 * On every Idling event, polls the active document's selected element ids, keeps the last set it
 * saw in Selection, and raises SelectionChanged only when that set differs.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace Bridania.Revit.AddIn.V5;

/// <summary>
/// Raises SelectionChanged when the selection of the active document changes; Revit checks it while idling.
/// </summary>
[ExcludeFromCodeCoverage]
public sealed class SelectionChangedWatcher
{
    public event EventHandler? SelectionChanged;

    public ICollection<ElementId> Selection { get; private set; } = new List<ElementId>();

    public SelectionChangedWatcher(UIControlledApplication application)
    {
        application.Idling += OnIdling;
    }

    private void OnIdling(object? sender, IdlingEventArgs e)
    {
        var selection = (sender as UIApplication)?.ActiveUIDocument?.Selection.GetElementIds() ?? new List<ElementId>();

        // Compares the two as sets: equal count and every new id found in the old collection. A
        // reordered selection therefore counts as unchanged, and having no active document reads
        // as an empty selection.
        if (selection.Count == Selection.Count && selection.All(Selection.Contains))
        {
            return;
        }

        Selection = selection;
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }
}
