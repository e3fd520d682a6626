/*
 * Saves user settings and writes the user's Bridania Family keyboard shortcuts into Revit's
 * KeyboardShortcuts.xml. Settings are saved to local storage and then read back into Common, which
 * takes them only when they match the signed-in user. Shortcut import edits the existing file when
 * it is present. Otherwise it writes a new file from an embedded template. In both cases each
 * shortcut is matched to a ShortcutItem by CommandName.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Autodesk.Revit.UI;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SettingProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        public void UpdateUserSettings(string userSetting)
        {
            // The settings are read back from local storage rather than taken from the argument,
            // so Common receives what was stored.
            LocalStorageHelper.SaveUserSetting(userSetting);
            Common.SetUpUserSetting(LocalStorageHelper.GetUserSetting());
        }

        public bool ImportKeyboardShortcuts()
        {
            try
            {

                // Only shortcuts whose Path starts with "Bridania Family" are applied. Any
                // exception from reading settings or writing the file is tracked and reported as
                // false.
                UpdateKeyboardShortcut(Common.UserSettingDto.KeyboardShortcuts.Where(x => x.Path.StartsWith("Bridania Family")).ToList());
                return true;
            }
            catch (Exception exception)
            {
                TelemetryHandler.TelemetryClient.TrackException(exception);
                return false;
            }
        }

        public static void UpdateKeyboardShortcut(List<KeyboardShortcutDto> keyboardShortcuts)
        {
            string filePath = Common.GetKeyboardShortcutFilePath();

            if (File.Exists(filePath))
            {
                UpdateExistingShortcuts(keyboardShortcuts, filePath);
            }
            else
            {
                CreateNewShortcutsFile(keyboardShortcuts, filePath);
            }
        }

        private static void UpdateExistingShortcuts(List<KeyboardShortcutDto> keyboardShortcuts, string filePath)
        {
            var doc = XDocument.Load(filePath);
            foreach (var shortcut in keyboardShortcuts)
            {
                var existingElement = doc.Descendants("ShortcutItem")
                            .FirstOrDefault(e => e.Attribute("CommandName").Value == shortcut.Command);

                if (existingElement != null)
                {
                    // An existing item has only its Shortcuts attribute replaced; its other
                    // attributes are kept.
                    existingElement.SetAttributeValue("Shortcuts", shortcut.Shortcut);
                }
                else
                {
                    // A command missing from the user's file is copied from the embedded template,
                    // which is loaded again for each such shortcut.
                    var (assembly, resourceName) = ResourceHelper.GetEmbeddedResource("keyboard-shortcuts.xml");
                    if (!string.IsNullOrEmpty(resourceName))
                    {
                        using Stream stream = assembly.GetManifestResourceStream(resourceName);

                        var docTemplate = XDocument.Load(stream);
                        var existingElementTemplate = docTemplate.Descendants("ShortcutItem")
                                    .FirstOrDefault(e => e.Attribute("CommandName").Value == shortcut.Command);

                        if (existingElementTemplate != null)
                        {
                            existingElementTemplate.SetAttributeValue("Shortcuts", shortcut.Shortcut);

                            // The template item is edited first and then copied, so the appended
                            // element carries the new shortcut. Commands missing from the template
                            // are skipped without notice.
                            var newElement = new XElement(existingElementTemplate);
                            doc.Root.Add(newElement);
                        }
                    }
                }
            }

            // The file is saved once, after all shortcuts have been processed.
            doc.Save(filePath);
        }

        private static void CreateNewShortcutsFile(List<KeyboardShortcutDto> keyboardShortcuts, string filePath)
        {
            var (assembly, resourceName) = ResourceHelper.GetEmbeddedResource("keyboard-shortcuts.xml");
            // If the embedded resource is not found, no file is written.
            if (!string.IsNullOrEmpty(resourceName))
            {
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                {
                    // The whole template is written out. Matching commands get the user's
                    // Shortcuts value, and every other item keeps its template value.
                    var doc = XDocument.Load(stream);
                    foreach (var shortcut in keyboardShortcuts)
                    {
                        var existingElement = doc.Descendants("ShortcutItem")
                            .FirstOrDefault(e => e.Attribute("CommandName").Value == shortcut.Command);

                        if (existingElement != null)
                        {
                            existingElement.SetAttributeValue("Shortcuts", shortcut.Shortcut);
                        }
                    }

                    doc.Save(filePath);
                }
            }
        }
    }
}
