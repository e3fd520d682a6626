/*
 * Chooses the proxy object that serves the page a window is showing. The route's scheme, host,
 * port and first path segment form an endpoint, which is compared in turn with each Routes
 * constant. The first match decides the proxy type, and routes that need only the shared
 * operations get a plain BaseProxy. An unmatched endpoint returns null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    internal static class Proxy
    {
        public static BaseProxy? GetProxy(BaseWindow window, string route, UIApplication uIApplication)
        {
            // new Uri throws for a relative or malformed route string.
            var uri = new Uri(route);
            var endpoint = $"{uri.GetLeftPart(UriPartial.Authority)}/{uri.AbsolutePath.Split('/')[1]}";

            // Comparison is exact, case-sensitive string equality, so each Routes value must match
            // this form with no trailing slash or extra segment.
            if (endpoint == Routes.SignIn)
            {
                return new BaseProxy(window, uIApplication);
            }
            else if (endpoint == Routes.RefreshAccessToken)
            {
                return new BaseProxy(window, uIApplication);
            }
            else if (endpoint == Routes.FloorPlan)
            {
                return new FloorPlanProxy(window, uIApplication);
            }
            else if (endpoint == Routes.CreateSchedule)
            {
                return new CreateScheduleProxy(window, uIApplication);
            }
            else if (endpoint == Routes.BccProductModels || endpoint == Routes.BccFavoriteList)
            {
                return new BccProxy(window, uIApplication);
            }
            else if (endpoint == Routes.AssemblyDetails)
            {
                return new AssemblyDetailsProxy(window, uIApplication);
            }
            else if (endpoint == Routes.QuickScanDetails)
            {
                return new QuickScanDetailsProxy(window, uIApplication);
            }
            else if (endpoint == Routes.ScheduleDetails)
            {
                return new ScheduleDetailsProxy(window, uIApplication);
            }
            else if (endpoint == Routes.About)
            {
                return new BaseProxy(window, uIApplication);
            }
            else if (endpoint == Routes.TagAndSchedule)
            {
                return new TagAndScheduleProxy(window, uIApplication);
            }
            else if (endpoint == Routes.InsertProductData)
            {
                return new InsertProductDataProxy(window, uIApplication);
            }
            else if (endpoint == Routes.ScheduleInSheet)
            {
                return new ScheduleInSheetProxy(window, uIApplication);
            }
            else if (endpoint == Routes.GroupToAssembly)
            {
                return new GroupToAssemblyProxy(window, uIApplication);
            }
            else if (endpoint == Routes.AddSystemFamily)
            {
                return new AddSystemFamilyProxy(window, uIApplication);
            }
            else if (endpoint == Routes.FirstSynchronizationCompleted)
            {
                return new BaseProxy(window, uIApplication);
            }
            else if (endpoint == Routes.RetrySynchronization)
            {
                return new BaseProxy(window, uIApplication);
            }
            else if (endpoint == Routes.ProjectWarning)
            {
                return new ProjectWarningProxy(window, uIApplication);
            }
            else if (endpoint == Routes.FirstSynchronization)
            {
                return new BaseProxy(window, uIApplication);
            }
            else if (endpoint == Routes.Setting)
            {
                return new SettingProxy(window, uIApplication);
            }
            else if (endpoint == Routes.Action)
            {
                return new ActionProxy(window, uIApplication);
            }

            // Callers receive null when no route matches.
            return null;
        }
    }
}
