/*
 * Runs the shared unknown-to-special element update, then posts the current quick-scan element ids
 * for the project to the BOM quick-scan API. True requires both the update result and a positive
 * API response.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Autodesk.Revit.UI;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Utility;
using Revit.Async;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class QuickScanDetailsProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        public async Task<bool> UpdateElementsFromUnknownToSpecial(string articlesSerialized)
        {
            var result = await ProxyHelper.UpdateElementsFromUnknownToSpecial(articlesSerialized);
            var uiDocument = uIApplication.ActiveUIDocument;
            var projectGuid = ParameterHelper.GetProjectGuid(uiDocument.Document);

            // Only unique ids are sent. The DTO is tagged with App.QuickScanGuid and compressed
            // before upload.
            var quickScanDto = new BomQuickScanDto
            {
                Guid = App.QuickScanGuid,
                BomElements = ElementHelper.GetQuickScanElements(uiDocument)
                    .Select(e => new BomElementDto
                    {
                        UniqueId = e.UniqueId
                    }).ToList()
            };

            var api = RestService.For<IBomQuickScanApi>(Urls.ApiUrl);
            var response = await api.AddAsync(Common.User?.Token, Compression.Compress(quickScanDto), projectGuid);

            // The upload happens even when the update returned false; both must succeed for true.
            return result && response > 0;
        }
    }
}
