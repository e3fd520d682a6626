/*
 * Shows Revit task dialogs with one OK button and an icon chosen by the public wrappers. When both
 * the link text and the link target are given, the dialog adds one command link, and choosing it
 * passes the target to CommonHelper.GoTo.
 */
using Autodesk.Revit.UI;
using System.Diagnostics.CodeAnalysis;

namespace Bridania.Revit.AddIn.V5.Helpers
{
    [ExcludeFromCodeCoverage]
    internal static class TaskDialogHelper
    {
        private static void Show(TaskDialogIcon icon, string title, string mainInstruction, string mainContent, string commandLinkText, string commandLink)
        {
            TaskDialog taskDialog = new(title)
            {
                MainIcon = icon,
                MainInstruction = mainInstruction,
                MainContent = mainContent,
                CommonButtons = TaskDialogCommonButtons.Ok,
                DefaultButton = TaskDialogResult.Ok,
            };

            // Both values must be non-empty. If either is null or empty, as in the three-argument
            // ShowInformation, the dialog shows without a link.
            if (!string.IsNullOrEmpty(commandLink) && !string.IsNullOrEmpty(commandLinkText))
            {
                taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, commandLinkText);

                var result = taskDialog.Show();

                // Only choosing the command link opens the target; pressing OK or closing the
                // dialog returns another result and does nothing.
                if (TaskDialogResult.CommandLink1 == result)
                {
                    CommonHelper.GoTo(commandLink);
                }
            }
            else
            {
                _ = taskDialog.Show();
            }
        }

        internal static void ShowError(string title, string mainInstruction, string mainContent, string commandLinkText, string commandLink) => Show(TaskDialogIcon.TaskDialogIconError, title, mainInstruction, mainContent, commandLinkText, commandLink);

        internal static void ShowInformation(string title, string mainInstruction, string mainContent, string commandLinkText, string commandLink) => Show(TaskDialogIcon.TaskDialogIconInformation, title, mainInstruction, mainContent, commandLinkText, commandLink);


        /// <summary>
        /// Passes null for both link arguments, so Show always takes the plain branch.
        /// </summary>
        internal static void ShowInformation(string title, string mainInstruction, string mainContent) => Show(TaskDialogIcon.TaskDialogIconInformation, title, mainInstruction, mainContent, null, null);
    }
}
