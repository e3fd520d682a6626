/*
 * Builds the page addresses that the add-in's windows open, by joining a base address from Urls
 * with a fixed path. Each property is recomputed on every read, so it always reflects the current
 * Urls value. Reading any property first triggers the Urls static constructor, which loads the
 * bases from configuration. If a base address is missing, C# string concatenation treats the null
 * as empty, so the route becomes just the path, for example "/SignIn".
 */
namespace Bridania.Revit.AddIn.V5
{
    internal static class Routes
    {
        public static string SignIn => Urls.WebUrl + "/SignIn";

        public static string RefreshAccessToken => Urls.WebUrl + "/RefreshAccessToken";
        public static string Projects => Urls.WebUrl + "/Projects";
        /// <summary>
        /// This is one of the routes not built on WebUrl; it uses the BomUrl base.
        /// </summary>
        public static string NewProject => Urls.BomUrl + "/CreateProjectFromAddIn";
        public static string Action => Urls.WebUrl + "/Action";
        public static string FloorPlan => Urls.WebUrl + "/FloorPlan";
        public static string ScheduleDetails => Urls.WebUrl + "/Schedules";
        public static string AssemblyDetails => Urls.WebUrl + "/AssemblyDetails";
        public static string QuickScanDetails => Urls.WebUrl + "/QuickScanDetails";
        public static string CreateSchedule => Urls.WebUrl + "/CreateSchedule";
        /// <summary>
        /// Both of these routes use the BccUrl base instead of WebUrl.
        /// </summary>
        public static string BccProductModels => Urls.BccUrl + "/ProductModels";
        public static string BccFavoriteList => Urls.BccUrl + "/FavoriteList";
        public static string About => Urls.WebUrl + "/About";

        public static string TagAndSchedule => Urls.WebUrl + "/TagAndSchedule";
        public static string InsertProductData => Urls.WebUrl + "/InsertProductData";
        public static string ScheduleInSheet => Urls.WebUrl + "/ScheduleInSheet";
        public static string GroupToAssembly => Urls.WebUrl + "/GroupToAssembly";
        public static string AddSystemFamily => Urls.WebUrl + "/AddSystemFamily";

        public static string FirstSynchronizationCompleted => Urls.WebUrl + "/FirstSynchronizationCompleted";

        public static string FirstSynchronization => Urls.WebUrl + "/FirstSynchronization";
        public static string RetrySynchronization => Urls.WebUrl + "/RetrySynchronization";

        public static string ProjectWarning => Urls.WebUrl + "/ProjectWarning";
        public static string Setting => Urls.WebUrl + "/Setting";
    }
}
