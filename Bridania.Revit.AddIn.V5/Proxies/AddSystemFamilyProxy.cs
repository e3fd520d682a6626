/*
 * Lets page script add pipe, flex pipe, duct or flex duct types to the open Revit document. It
 * checks whether a type name already exists, and it creates types from a JSON request. The result
 * goes back to the page as a message and also to the script caller.
 */
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Tasks;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class AddSystemFamilyProxy : BaseProxy
    {
        public AddSystemFamilyProxy(BaseWindow window, UIApplication uIApplication) : base(window, uIApplication)
        {
        }

        /// <summary>
        /// Checks the active UI document's Document, so a document must be open.
        /// </summary>
        public bool IsFamilyTypeExist(string familyType, SystemFamilyType systemFamilyType) 
            => SystemFamilyHelper.IsFamilyTypeExist(uIApplication.ActiveUIDocument.Document, familyType, systemFamilyType);

        /// <summary>
        /// The JSON input is deserialized into SystemFamilyTypeDto. The category picks which
        /// SystemFamilyHelper creator runs, and ProxyHelper turns its output into a ResultStatus.
        /// </summary>
        public async Task<string> CreateSystemFamily(string selectedPipes)
        {
            SystemFamilyTypeDto dto = JsonSerializer.Deserialize<SystemFamilyTypeDto>(selectedPipes);
            ResultStatus status = new ResultStatus();
            string result = string.Empty;
            // If the category matches none of the four cases, status stays a freshly constructed
            // ResultStatus and result stays an empty string.
            switch (dto.FamilyCategory)
            {
                case SystemFamilyType.Pipe:
                    status = ProxyHelper.GetResultStatus(SystemFamilyHelper.CreatePipeTypes(uIApplication, dto));
                    result = JsonSerializer.Serialize(status);
                    break;
                case SystemFamilyType.FlexPipe:
                    status = ProxyHelper.GetResultStatus(SystemFamilyHelper.CreateFlexPipeTypes(uIApplication, dto));
                    result = JsonSerializer.Serialize(status);
                    break;
                case SystemFamilyType.Duct:
                    status = ProxyHelper.GetResultStatus(SystemFamilyHelper.CreateDuctTypes(uIApplication, dto));
                    result = JsonSerializer.Serialize(status);
                    break;
                case SystemFamilyType.FlexDuct:
                    status = ProxyHelper.GetResultStatus(SystemFamilyHelper.CreateFlexDuctTypes(uIApplication, dto));
                    result = JsonSerializer.Serialize(status);
                    break;
            }

            // On success the window closes before placement starts, and the placement is awaited
            // before the result is posted and returned.
            if (status.Status == ResultStatusFlag.Success)
            {
                window.Close();
                await SystemFamilyHelper.PlaceType(uIApplication, dto);
            }

            // The result is posted to the page whether or not creation succeeded.
            window.PostWebMessageAsJson(result);
            return result;
        }

    }
}
