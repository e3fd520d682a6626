using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class LoadFamilyHelper
{
    // Null when the BCC has no content with this id (LoadModel reports it).
    internal static BimContentDto GetBimContent(int id)
    {
        try
        {
            // Blocks on the call. Only a 404 is mapped to null, and other API errors reach the
            // caller.
            return RestService.For<IBimContentApi>(Urls.ApiUrl).GetBimContent(Common.User?.Token, id).GetAwaiter().GetResult();
        }
        catch (Refit.ApiException e) when (e.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
            return null;
        }
    }

    /// <summary>
    /// The version of a content, kept in RFC_BccKey of its instances: the content's change date, which moves
    /// whenever the content or its RFA document is changed.
    /// </summary>
    internal static string GetBimContentKey(BimContentDto bimContent) =>
        bimContent?.ChangeDate.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);

    /// <summary>
    /// Fetches the content's RFA document and loads it as a family (a loaded family is overwritten);
    /// when inserting, lets the user place instances of its type (they exist when this returns).
    /// </summary>
    internal static ResultStatus LoadModel(UIApplication uIApplication, BimContentDto bimContent, bool insert,
        out FamilySymbol familySymbol)
    {
        // Assigned first so the out value is null on every failure return.
        familySymbol = null;
        try
        {
            if (bimContent is null)
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, Message = "The BIM content was not found." };
            }

            var document = RestService.For<IBimContentApi>(Urls.ApiUrl)
                .GetDocument(Common.User?.Token, bimContent.Id, DocumentType.Rfa).GetAwaiter().GetResult();
            if (document?.Content is null)
            {
                return new ResultStatus { Status = ResultStatusFlag.Error, Message = $"No family document for {bimContent.ProductName}." };
            }

            var family = LoadFamily(uIApplication.ActiveUIDocument.Document, document.FileName ?? bimContent.RfaFileName, document.Content);
            // Takes the first type of the loaded family. A family without types throws here and is
            // reported as an error.
            familySymbol = new FilteredElementCollector(uIApplication.ActiveUIDocument.Document).OfClass(typeof(FamilySymbol))
                .Cast<FamilySymbol>().First(x => x.Family.Id == family.Id);

            if (insert)
            {
                try
                {
                    uIApplication.ActiveUIDocument.PromptForFamilyInstancePlacement(familySymbol);
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    // Esc: the user has finished placing.
                }
            }

            return new ResultStatus { Status = ResultStatusFlag.Success, Message = family.Name };
        }
        catch (Exception e)
        {
            TelemetryHandler.TelemetryClient.TrackException(e);
            return new ResultStatus { Status = ResultStatusFlag.Error, ExceptionMessage = e.Message };
        }
    }

    // Writes the family file to the temporary folder and loads it (the family is named after the file: a family name
    // such as "Tag 1.5" keeps its dots).
    private static Family LoadFamily(Document doc, string fileName, byte[] content)
    {
        var name = Path.GetFileName(fileName);
        // Only the final name part is used, so the file is written in the temporary folder, and
        // ".rfa" is added when missing, e.g. "Tag 1.5" becomes "Tag 1.5.rfa".
        var filePath = Path.Combine(CommonHelper.TemporaryFileStorageLocation, name.EndsWith(".rfa", StringComparison.OrdinalIgnoreCase) ? name : name + ".rfa");
        File.WriteAllBytes(filePath, content);
        try
        {
            Family family = null;
            doc.ExecuteWithinTransaction("Load Family", () => doc.LoadFamily(filePath, new OverwriteFamilyLoadOptions(), out family));
            // Family stays null when Revit does not load the file.
            return family ?? throw new InvalidOperationException($"The family {fileName} could not be loaded.");
        }
        finally
        {
            // The temporary file is removed whether or not loading succeeded.
            File.Delete(filePath);
        }
    }

    internal static List<Element> GetElementsFromFamilySymbol(Document doc, FamilySymbol familySymbol) =>
        new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
            .Where(x => x.Symbol?.Id == familySymbol.Id).Cast<Element>().ToList();

    /// <summary>
    /// Fetches the chosen tag and schedule files and loads each as a family: one result each.
    /// </summary>
    internal static List<ResultStatus> LoadTagAndSchedule(UIApplication uIApplication, List<int> ids)
    {
        var tagAndSchedules = RestService.For<ITagAndScheduleApi>(Urls.ApiUrl)
            .GetFilesByIdsAsync(Common.User?.Token, ids).GetAwaiter().GetResult();

        // Each file has its own try, so one failure does not stop the others. ToList runs the
        // loads now.
        return tagAndSchedules.Select(x =>
        {
            try
            {
                var family = LoadFamily(uIApplication.ActiveUIDocument.Document, x.FamilyName ?? x.Name, x.File);
                return new ResultStatus { Status = ResultStatusFlag.Success, Message = family.Name };
            }
            catch (Exception e)
            {
                TelemetryHandler.TelemetryClient.TrackException(e);
                return new ResultStatus { Status = ResultStatusFlag.Error, Message = x.Name, ExceptionMessage = e.Message };
            }
        }).ToList();
    }

    // Reloading a family already in the project replaces it, parameter values included (updated contents).
    private sealed class OverwriteFamilyLoadOptions : IFamilyLoadOptions
    {
        public bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues)
        {
            overwriteParameterValues = true;
            // Returning true lets the load go ahead for a family already in the project.
            return true;
        }

        public bool OnSharedFamilyFound(Family sharedFamily, bool familyInUse, out FamilySource source,
            out bool overwriteParameterValues)
        {
            // Takes the shared family from the file being loaded.
            source = FamilySource.Family;
            overwriteParameterValues = true;
            return true;
        }
    }
}
