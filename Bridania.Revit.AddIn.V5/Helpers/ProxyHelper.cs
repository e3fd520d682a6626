using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Bridania.Revit.Dto;
using Revit.Async;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class ProxyHelper
{
    /// <summary>
    /// Folds the results of the steps into one: the worst status (error, then warning, else success) with
    /// the steps' messages, one a line.
    /// </summary>
    internal static ResultStatus GetResultStatus(List<ResultStatus> resultStatuses)
    {
        var status = ResultStatusFlag.Success;
        // Error outranks warning, and warning outranks success. An empty list gives Success with
        // three empty messages.
        if (resultStatuses.Exists(x => x.Status == ResultStatusFlag.Error))
        {
            status = ResultStatusFlag.Error;
        }
        else if (resultStatuses.Exists(x => x.Status == ResultStatusFlag.Warning))
        {
            status = ResultStatusFlag.Warning;
        }

        return new ResultStatus
        {
            Status = status,
            Message = Join(resultStatuses.Select(x => x.Message)),
            WarningMessage = Join(resultStatuses.Select(x => x.WarningMessage)),
            ExceptionMessage = Join(resultStatuses.Select(x => x.ExceptionMessage)),
        };
    }

    /// <summary>
    /// Null and empty messages are dropped, so the joined text has no blank lines. With no messages
    /// the result is an empty string.
    /// </summary>
    private static string Join(IEnumerable<string> messages) => string.Join(Environment.NewLine, messages.Where(x => !string.IsNullOrEmpty(x)));

    /// <summary>
    /// Marks the elements of the articles the page turned from unknown into special.
    /// </summary>
    internal static async Task<bool> UpdateElementsFromUnknownToSpecial(string articlesJson)
    {
        var articles = JsonSerializer.Deserialize<List<BomArticleDto>>(articlesJson);

        // The update edits the document, so RevitTask.RunAsync runs it in Revit's API context
        // rather than on the caller's thread.
        return await RevitTask.RunAsync(app => ParameterHelper.UpdateParametersForSpecialArticleElements(app.ActiveUIDocument.Document, articles));
    }
}
