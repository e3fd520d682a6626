/*
 * Execute does no work of its own and returns Succeeded. The command is declared with a ReadOnly
 * transaction mode.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.ReadOnly)]
public sealed class SignInCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        return Result.Succeeded;
    }
}
