/*
 * A script-callable host object for the Action page; it exposes only what BaseProxy provides and
 * adds no members of its own.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    /// <summary>
    /// AutoDual and ComVisible make the public members reachable from WebView2 page script.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ActionProxy : BaseProxy
    {
        public ActionProxy(BaseWindow window, UIApplication uIApplication) : base(window, uIApplication)
        {
        }
    }
}
