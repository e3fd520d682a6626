using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class DocumentHelper
{
    /// <summary>
    /// Saves a modified document: at once when the user's auto-save setting is on, else when the user agrees.
    /// A model never saved to a file (no path: Revit's Save would throw) goes on unsaved.
    /// </summary>
    internal static void ValidateChanges(Document document, bool autoSave)
    {
        // The save question is asked only for a modified document that has a path, and only when
        // auto-save is off.
        if (document.IsModified && !string.IsNullOrEmpty(document.PathName) && (autoSave || AskToSave()))
        {
            document.Save();
        }
    }

    private static bool AskToSave()
    {
        TaskDialog taskDialog = new("Unsaved changes")
        {
            MainInstruction = "The model has unsaved changes",
            MainContent = "Do you want to save the model first?",
            CommonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No,
            DefaultButton = TaskDialogResult.Yes,
        };

        // Any answer but Yes means the document is not saved.
        return taskDialog.Show() == TaskDialogResult.Yes;
    }
}
