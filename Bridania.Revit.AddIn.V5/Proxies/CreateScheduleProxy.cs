/*
 * Ends the schedule-creation dialog with a name. A non-empty name is handed back through
 * window.Tag with a true result, while a null or empty name closes the dialog with false.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CreateScheduleProxy : BaseProxy
    {
        public CreateScheduleProxy(BaseWindow window, UIApplication uIApplication)
            : base(window, uIApplication) { }

        public void CloseWindowWithResult(string scheduleName)
        {
            // Once the dialog has a result, later calls change nothing.
            if (window.DialogResult.HasValue)
            {
                return;
            }

            if (!string.IsNullOrEmpty(scheduleName))
            {
                window.Tag = scheduleName;
                window.DialogResult = true;
            }
            else
            {
                window.DialogResult = false;
            }
        }
    }
}
