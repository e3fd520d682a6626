/*
 * Exports an assembly's 3D view to an IFC file in a temporary folder and later uploads that file.
 * ExportIfc must run first, because it writes the file under the sanitized assembly name.
 * SaveExportedIfc rebuilds the same path from the same name, compresses a DocumentDto holding the
 * file bytes, and sends it to the API for the project. It then deletes the file and its log. Both
 * methods report failures as a ResultStatus instead of throwing.
 */
using System;
using System.IO;
using Autodesk.Revit.DB;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Utility;

namespace Bridania.Revit.AddIn.V5.Helpers;

[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ExportHelper
{
    internal static ResultStatus ExportIfc(Document doc, string assemblyName)
    {
        try
        {
            var assemblyInstance = AssemblyHelper.GetAssemblyInstance(doc, assemblyName);
            var assembly3dView = AssemblyHelper.GetAssembly3dView(doc, assemblyInstance);

            if (assembly3dView is not null)
            {
                var ifcFileName = SanitizeFileName(assemblyName);
                doc.ExecuteWithinTransaction(Constants.TransactionNames.ExportIfc, () =>
                {
                    // FilterViewId limits the export to what the assembly's 3D view contains.
                    var ifcExportOptions = new IFCExportOptions { FilterViewId = assembly3dView.Id };
                    ifcExportOptions.AddOption("StoreIFCGUID", true.ToString());

                    doc.Export(CommonHelper.TemporaryFileStorageLocation, ifcFileName, ifcExportOptions);
                });
            }
            else
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = "The assembly has no 3D view." };
            }

            return new ResultStatus { Status = ResultStatusFlag.Success };
        }
        catch (Exception e)
        {
            return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
        }
    }

    internal static ResultStatus SaveExportedIfc(Guid projectGuid, string assemblyName)
    {
        try
        {
            var fileName = SanitizeFileName(assemblyName);
            var filePath = Path.Combine(CommonHelper.TemporaryFileStorageLocation, $"{fileName}.ifc");
            var filePathLog = Path.Combine(CommonHelper.TemporaryFileStorageLocation, $"{fileName}.ifc.log");
            // This is reached when ExportIfc was not run or wrote nothing, and in that case no API
            // call is made.
            if (!File.Exists(filePath)) { return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = "File not found." }; }

            var documentDto = new DocumentDto
            {
                FileName = assemblyName,
                DocumentType = DocumentType.Ifc,
                Content = File.ReadAllBytes(filePath)
            };

            var content = Compression.Compress(documentDto);

            var restService = RestService.For<IBomAssemblyTypeApi>(Urls.ApiUrl);
            // Blocks until the upload finishes; the token is null when no user is set.
            var result = restService.AddDocumentAsync(Common.User?.Token, projectGuid, assemblyName, content).GetAwaiter().GetResult();

            // The files are deleted whether the API returns true or false, but they remain if an
            // exception is thrown before this point.
            File.Delete(filePath);
            File.Delete(filePathLog);

            return new ResultStatus { Status = result ? ResultStatusFlag.Success : ResultStatusFlag.Error, ExceptionMessage = result ? null : "Unable to export." };
        }
        catch (Exception e)
        {
            return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
        }
    }

    /// <summary>
    /// Replaces each character that is invalid in a file name with '_'; for example, "A/B:1"
    /// becomes "A_B_1", so distinct names such as "A/B" and "A:B" can collide.
    /// </summary>
    private static string SanitizeFileName(string fileName)
    {
        var invalidFileNameChars = Path.GetInvalidFileNameChars();

        foreach (var c in invalidFileNameChars)
        {
            fileName = fileName.Replace(c, '_');
        }

        return fileName;
    }
}
