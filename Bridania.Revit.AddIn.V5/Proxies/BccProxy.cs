/*
 * Loads BIM content families into the Revit model for a COM caller. SelectBimContentForLoad
 * handles one id: it loads the model, optionally inserts it, stamps the placed elements with BCC
 * parameters, and reports back by posting JSON to the window instead of returning a value.
 * SelectBimContentsForLoad loads a list of ids without inserting them and returns one result per
 * id, in input order.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class BccProxy : BaseProxy
    {
        public BccProxy(BaseWindow window, UIApplication uIApplication)
            : base(window, uIApplication) { }

        public void SelectBimContentForLoad(int bimId, bool insert)
        {
            if (insert)
            {
                // The window is hidden only for inserts. Load-only calls leave it visible.
                window.Visibility = System.Windows.Visibility.Hidden;
            }

            var bimContent = LoadFamilyHelper.GetBimContent(bimId);
            var bimContentKey = LoadFamilyHelper.GetBimContentKey(bimContent);

            var result = LoadFamilyHelper.LoadModel(uIApplication, bimContent, insert, out var familySymbol);

            // BCC parameters are written only when the load succeeded and an insert was requested.
            // The elements are found through the family symbol returned by LoadModel.
            if (result.Status == ResultStatusFlag.Success && insert)
            {
                var document = uIApplication.ActiveUIDocument.Document;

                var elementUniqueIds = LoadFamilyHelper.GetElementsFromFamilySymbol(document, familySymbol)
                    .Select(x => x.UniqueId).ToList();

                ParameterHelper.SetBccParameter(document, elementUniqueIds, bimId, bimContentKey);
            }

            // The result is posted in every case, including failures.
            window.PostWebMessageAsJson(JsonSerializer.Serialize(result));
        }

        public string SelectBimContentsForLoad(string serializedBimIds)
        {
            var bimIds = JsonSerializer.Deserialize<List<int>>(serializedBimIds);

            var resultStatuses = new List<ResultStatus>();

            // Nothing stops the loop early, so a failed load is recorded and the next id is still
            // processed.
            foreach (var bimId in bimIds)
            {
                var bimContent = LoadFamilyHelper.GetBimContent(bimId);

                var result = LoadFamilyHelper.LoadModel(uIApplication, bimContent, false, out _);

                resultStatuses.Add(result);
            }

            return JsonSerializer.Serialize(resultStatuses);
        }
    }
}
