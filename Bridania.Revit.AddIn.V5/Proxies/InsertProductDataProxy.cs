/*
 * Writes product data from a JSON list of BOM articles into the active document's parameters,
 * running on Revit's context, and lets the window close itself.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Autodesk.Revit.UI;
using Bridania.Revit.Dto;
using Revit.Async;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class InsertProductDataProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        public async Task<bool> InsertProductData(string serializeBomArticles, bool ungroupGroups = false)
        {
            var bomArticles = JsonSerializer.Deserialize<List<BomArticleDto>>(serializeBomArticles);
            return await RevitTask.RunAsync(app =>
            {
                // Redundant Rfc parameters are cleared before the update runs. The returned bool
                // comes from UpdateRfcParameters alone, and ungroupGroups is passed straight
                // through.
                ParameterHelper.ClearRedundantRfcParameters(app.ActiveUIDocument.Document);

                return ParameterHelper.UpdateRfcParameters(app.ActiveUIDocument.Document, bomArticles, ungroupGroups);
            });
        }

        public override void CloseWindow()
        {
            window.Close();
        }
    }
}
