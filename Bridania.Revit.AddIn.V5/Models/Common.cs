/*
 * Keeps process-wide add-in state in static properties: the plugin environment, the signed-in user
 * and that user's settings. SetPluginEnvironment fills the environment once from the assembly file
 * version, the Revit version and the OS. SetUser replaces the user and deletes stored user data
 * when given null. SetUpUserSetting accepts settings only when they belong to the current user.
 * GetKeyboardShortcutFilePath reads PluginEnvironment, so SetPluginEnvironment must have run
 * first.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Autodesk.Revit.UI;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.AddIn.V5.Models
{
    [ExcludeFromCodeCoverage]
    static class Common
    {
        private static string _assemblyLocation;
        internal static PluginEnvironmentDto PluginEnvironment { get; private set; }
        internal static UserDto User { get; private set; }
        /// <summary>
        /// Starts as an empty settings object, so reads made before any settings are accepted see
        /// defaults instead of null.
        /// </summary>
        internal static UserSettingDto? UserSettingDto { get; private set; } = new UserSettingDto();
        internal static string AssemblyLocation
        {
            get
            {
                // Caches the assembly path, and looks it up again while the cached value is null
                // or whitespace.
                if (string.IsNullOrWhiteSpace(_assemblyLocation))
                {
                    _assemblyLocation = Assembly.GetExecutingAssembly().Location;
                }
                return _assemblyLocation;
            }
        }

        internal static void SetPluginEnvironment(UIControlledApplication application)
        {
            // Only the first call sets the environment; later calls keep the values taken from the
            // first application.
            if (PluginEnvironment == null)
            {
                PluginEnvironment = new PluginEnvironmentDto()
                {
                    Version = System.Diagnostics.FileVersionInfo.GetVersionInfo(AssemblyLocation).ProductVersion,
                    RevitVersion = application.ControlledApplication.VersionNumber,
                    OS = Environment.OSVersion.ToString(),
                };
            }
        }

        internal static void SetUser(UserDto userDto)
        {
            User = userDto;
            if (User == null)
            {
                LocalStorageHelper.DeleteUserData();
            }

            TelemetryHandler.SetAuthenticatedUserContext();
        }

        internal static void SetUpUserSetting(UserSettingDto userSettingDto)
        {
            if (userSettingDto != null)
            {
                // Settings for a different user are ignored and the previous settings remain in
                // place.
                if (User?.Id == userSettingDto.UserId)
                {
                    UserSettingDto = userSettingDto;
                }
            }
        }

        internal static string GetKeyboardShortcutFilePath()
        {
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Example: with RevitVersion V this gives <ApplicationData>\Autodesk\Revit\Autodesk
            // Revit V\KeyboardShortcuts.xml.
            return Path.Combine(appDataPath, "Autodesk", "Revit", "Autodesk Revit " + PluginEnvironment.RevitVersion, "KeyboardShortcuts.xml");
        }
    }
}
