using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Bridania.Revit.AddIn.V5.Models;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text.RegularExpressions;

namespace Bridania.Revit.AddIn.V5.Helpers
{
    [ExcludeFromCodeCoverage]
    public static class TelemetryHandler
    {
        /// <summary>
        /// AppInsights TelementryClient for AddIn
        /// </summary>
        public static TelemetryClient TelemetryClient { get; set; }

        /// <summary>
        /// revitVersion must parse as an integer or int.Parse throws; 2025 and later keep
        /// ConnectionString, older versions keep InstrumentationKey.
        /// </summary>
        public static void Initialize(string revitVersion)
        {
            // 1. Read the config file
            string configText = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Common.AssemblyLocation), "ApplicationInsights.config"));

            // 2. Remove the desired section
            string tagName = int.Parse(revitVersion) >= 2025 ? "InstrumentationKey" : "ConnectionString"; // remove <ConnectionString> for Revit 2024 and below

            // The lazy .*? stops at the first closing tag, so each element is removed on its own
            // rather than everything between the first and last one.
            string pattern = $@"<{tagName}>\s*.*?\s*</{tagName}>"; // remove both open and close tags
            string newConfigText = Regex.Replace(configText, pattern, "", RegexOptions.Singleline, TimeSpan.FromMilliseconds(500)); // Use Singleline for multi-line

            // 3. Create TelemetryConfiguration from the modified text
            TelemetryConfiguration telemetryConfiguration = TelemetryConfiguration.CreateFromConfiguration(newConfigText);

            // 4. Create and configure the TelemetryClient
            TelemetryClient = new TelemetryClient(telemetryConfiguration);

            // Must follow client creation, since it dereferences TelemetryClient.
            SetAuthenticatedUserContext();
        }

        /// <summary>
        /// Runs of separators collapse to one underscore, e.g. "DOM\a b,;c" becomes "DOM\a_b_c".
        /// </summary>
        public static void SetAuthenticatedUserContext()
        {
            string authenticatedUserId = Common.User?.UserLabel ?? Environment.UserDomainName + "_" + Environment.UserName;

            // Replace invalid characters with underscores
            authenticatedUserId = Regex.Replace(authenticatedUserId, "[,;=| ]+", "_", RegexOptions.Compiled, TimeSpan.FromMilliseconds(100));

            TelemetryClient.Context.User.AuthenticatedUserId = authenticatedUserId;
        }
    }
}
