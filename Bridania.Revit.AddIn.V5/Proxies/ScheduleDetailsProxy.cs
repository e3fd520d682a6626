/*
 * Exposes the shared unknown-to-special element update to the schedule details window and returns
 * the helper's result unchanged.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Autodesk.Revit.UI;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ScheduleDetailsProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        /// <summary>
        /// The argument is passed on as serialized text, without being parsed here.
        /// </summary>
        public async Task<bool> UpdateElementsFromUnknownToSpecial(string articlesSerialized)
        {
            return await ProxyHelper.UpdateElementsFromUnknownToSpecial(articlesSerialized);
        }
    }
}
