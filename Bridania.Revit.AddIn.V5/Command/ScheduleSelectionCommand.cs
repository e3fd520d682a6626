/*
 * Supplies the elements returned by ElementHelper.GetSelected for the UI document as the schedule
 * elements requested by BaseScheduleCommand.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class ScheduleSelectionCommand : BaseScheduleCommand
{
    protected override IList<Element> GetScheduleElements(UIDocument uiDocument)
    {
        return ElementHelper.GetSelected(uiDocument);
    }
}
