/*
 * Opens the modal settings window and passes it the user settings serialized to JSON. When the
 * settings hold no keyboard shortcuts, a default list is built first. It has one entry per item on
 * each ribbon panel of the add-in's tab, each with an empty shortcut.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using static Bridania.Revit.AddIn.V5.Models.Common;
using Bridania.Revit.AddIn.V5.Windows;
using System.Text.Json;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public class SettingCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var userSettings = UserSettingDto;

            if (userSettings.KeyboardShortcuts.Count == 0)
            {
                // Filled only when the list is empty, so shortcuts that are already present are
                // never replaced.
                userSettings.KeyboardShortcuts = GetCommandsInBridaniaFamilyTab(commandData.Application);
            }

            var userSettingsJson = JsonSerializer.Serialize(userSettings);

            var window = new BaseWindow(commandData.Application, Routes.Setting, WindowTitles.Setting, default,
                userSettingsJson);
            window.ShowDialog();

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    private static List<KeyboardShortcutDto> GetCommandsInBridaniaFamilyTab(UIApplication uIApplication)
    {
        var commands = new List<KeyboardShortcutDto>();

        var panels = uIApplication.GetRibbonPanels(Constants.RibbonTabName);

        foreach (var panel in panels)
        {
            var items = panel.GetItems();
            // A panel with an empty or null Title falls back to its Name for the path.
            var path = string.IsNullOrEmpty(panel.Title) ? panel.Name : panel.Title;

            // Each ribbon item gives one entry. For example, an item on a panel titled "Schedule"
            // gets the Path "Bridania Family > Schedule" and an empty Shortcut.
            commands.AddRange(items.Select(x => new KeyboardShortcutDto()
            {
                Command = x.ItemText,
                Shortcut = string.Empty,
                Path = $"Bridania Family > {path}"
            }));
        }

        return commands;
    }
}
