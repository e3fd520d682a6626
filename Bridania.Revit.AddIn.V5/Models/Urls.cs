/*
 * Loads the service base addresses once, from the add-in assembly's own config file rather than
 * the host application's, and exposes them as read-only properties.
 */
using System.Configuration;

namespace Bridania.Revit.AddIn.V5
{
    internal static class Urls
    {
        static Urls()
        {
            // The file path is the assembly location plus ".config". The static constructor runs
            // once, before the first member access.
            var config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap() { ExeConfigFilename = Models.Common.AssemblyLocation + ".config" },
                ConfigurationUserLevel.None);

            // A missing key yields null through the null-conditional operator instead of throwing.
            WebUrl = config.AppSettings.Settings["WebUrl"]?.Value;
            ApiUrl = config.AppSettings.Settings["ApiUrl"]?.Value;
            BccUrl = config.AppSettings.Settings["BccUrl"]?.Value;
            BomUrl = config.AppSettings.Settings["BomUrl"]?.Value;
            FaqUrl = config.AppSettings.Settings["FaqUrl"]?.Value;
        }

        public static string WebUrl { get; private set; }

        public static string ApiUrl { get; private set; }

        public static string BccUrl { get; private set; }

        public static string BomUrl { get; private set; }

        public static string FaqUrl { get; private set; }
    }
}
