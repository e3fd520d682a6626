/*
 * After sign-in, builds an InsertProductDataDto from the project Guid and the unique ids of every
 * element ElementHelper.GetAll returns. It serializes the DTO to JSON and opens the
 * insert-product-data page as a modeless window with it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class InsertProductDataCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var document = commandData.Application.ActiveUIDocument.Document;
            // The project Guid is read once and carried in the DTO, so the page gets it together
            // with the element ids.
            var insertProductData = GetInsertProductData(document, ParameterHelper.GetProjectGuid(document));

            ShowInsertProductData(commandData.Application, JsonSerializer.Serialize(insertProductData));

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    // The project and the model's elements whose product data the page offers to insert.
    internal static InsertProductDataDto GetInsertProductData(Document document, Guid projectGuid)
    {
        // ToHashSet drops duplicate unique ids. A model with no elements still sends the project,
        // with an empty set.
        return new InsertProductDataDto
        {
            ProjectGuid = projectGuid,
            ElementsUniqueIds = ElementHelper.GetAll(document).Select(e => e.UniqueId).ToHashSet()
        };
    }

    // Modeless: InsertProductDataProxy closes it with Close() and works through RevitTask.
    private static void ShowInsertProductData(UIApplication uiApplication, string insertProductDataJson)
    {
        var window = new BaseWindow(uiApplication, Routes.InsertProductData, WindowTitles.InsertProductData, default,
            insertProductDataJson);
        window.Show();
    }
}
