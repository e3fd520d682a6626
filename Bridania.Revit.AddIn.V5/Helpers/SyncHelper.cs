using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class SyncHelper
{
    /// <summary>
    /// Writes the BOM office project's details into the project information (fetched when not given).
    /// </summary>
    internal static bool SetProjectDetails(Document document, Guid projectGuid, BomProjectDto? bomProject = null)
    {
        // Blocks on the request when no project was passed in. A null user sends a null token.
        bomProject ??= RestService.For<IBomProjectApi>(Urls.ApiUrl).GetAsync(Common.User?.Token, projectGuid).GetAwaiter().GetResult();

        return ParameterHelper.SetProjectDetails(document, bomProject);
    }

    /// <summary>
    /// Synchronizes the model's elements with the project. The Synchronize command shows the progress window;
    /// the pages that rescan after changing assemblies (showProgress false) wait for the result themselves.
    /// </summary>
    internal static Result Scan(Document document, Guid projectGuid, bool forceNestedCalculation = false,
        bool showProgress = true, bool skipResolve = false)
    {
        var process = new ScanModelProcess(document, ElementHelper.GetAll(document), projectGuid, forceNestedCalculation, skipResolve);

        // Without the window, Execute is called directly. The BackgroundWorker only serves as its
        // progress sink and is never started.
        var isSuccess = showProgress
            ? RunInProgressWindow(process)
            : process.Execute(new BackgroundWorker { WorkerReportsProgress = true });

        // Failure covers both a failed process and a progress window that ended without success.
        return isSuccess ? Result.Succeeded : Result.Failed;
    }

    private static bool RunInProgressWindow(ILongRunningProcess process)
    {
        var window = new ProgressWindow(process) { Title = WindowTitles.SynchronizeModel };
        window.ShowDialog();
        return window.IsSuccess;
    }

    /// <summary>
    /// Marks the elements of the project's special articles (RFC_Special and the special article's data).
    /// </summary>
    internal static void UpdateParametersForSpecialArticleElements(Document document, Guid projectGuid)
    {
        // A page size of int.MaxValue fetches every special article in one request, so no paging
        // is needed.
        var filter = new BomArticleFilterDto
        {
            ResultType = ResultType.Data,
            ArticleStates = [ArticleState.Special],
            PageSize = int.MaxValue,
        };

        // Blocks until the overview arrives.
        var articleOverview = RestService.For<IBomArticleApi>(Urls.ApiUrl)
            .GetLatestAsync(Common.User?.Token, projectGuid, filter).GetAwaiter().GetResult();

        ParameterHelper.UpdateParametersForSpecialArticleElements(document, articleOverview.Articles);
    }
}
