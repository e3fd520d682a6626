/*
 * Caption strings that the commands pass to BaseWindow as window titles. Because they are const,
 * the values are compiled into each caller.
 */
namespace Bridania.Revit.AddIn.V5.Windows;

internal static class WindowTitles
{
    public const string SignIn = "Sign in";
    public const string RefreshAccessToken = "Refresh access token";
    public const string CreateSchedule = "Create schedule";
    public const string BimContent = "BIM content";
    public const string FavoriteList = "Favorite list";
    public const string FloorPlan = "Floor plan";
    /// <summary>
    /// The caption reads "Prefab details", not the constant's name.
    /// </summary>
    public const string AssemblyDetails = "Prefab details";
    public const string QuickScanDetails = "Quick scan details";
    public const string ProjectSelection = "Project selection";
    public const string ScheduleDetails = "Schedule details";
    public const string About = "About";
    public const string TagAndSchedule = "Tag & Schedule";
    /// <summary>
    /// The caption reads "Update the product data", not the constant's name.
    /// </summary>
    public const string InsertProductData = "Update the product data";
    public const string ScheduleInSheet = "Schedule in sheet";
    public const string GroupToAssembly = "Convert Group To Assembly";
    public const string AddSystemFamily = "Add System Family";
    public const string SynchronizeModel = "Synchronize model";
    public const string ScanDetails = "Scan Details";
    public const string Setting = "Setting";
    public const string Action = "Action";
}
