/*
 * Exposes assembly operations to a COM caller and exchanges all data as JSON strings. Each method
 * deserializes its string arguments into DTOs or lists, passes them with the active document to
 * AssemblyHelper, ParameterHelper, SyncHelper or ExportHelper, and serializes the outcome back.
 * Most document work is wrapped in RevitTask.RunAsync, so it runs in a Revit API context and is
 * awaited. GetDefaultAssemblyTemplate, GetAssemblyInstancesUniqueId and the selection step of
 * AddTag instead read the active document directly on the calling thread. CreateAssembly and
 * MoveElementToOtherAssembly chain steps: a view is created only after a successful assembly, and
 * every move is followed by a rescan.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Tasks;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Revit.Async;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    /// <summary>
    /// ComVisible with an AutoDual class interface publishes the public methods, including those
    /// inherited from BaseProxy, to COM callers, so renaming a method or changing its signature
    /// changes what callers can invoke.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AssemblyDetailsProxy : BaseProxy
    {
        public AssemblyDetailsProxy(BaseWindow window, UIApplication uIApplication)
            : base(window, uIApplication) { }

        public string GetDefaultAssemblyTemplate()
        {
            // Runs synchronously on the caller's thread without RevitTask.RunAsync, unlike most
            // other methods here.
            var template = AssemblyHelper.GetDefaultAssemblyTemplate(uIApplication.ActiveUIDocument.Document);

            return JsonSerializer.Serialize(template);
        }

        public async Task<string> UpdateParameter(string articlesSerialized, string assemblyInfoSerialized)
        {
            var bomArticles = JsonSerializer.Deserialize<List<BomArticleDto>>(articlesSerialized);
            // A JSON literal null deserializes to null here, and the lambda below then reads
            // assemblyInfo.UniqueId.
            var assemblyInfo = JsonSerializer.Deserialize<CreateAssemblyDto>(assemblyInfoSerialized);

            var rs = await RevitTask.RunAsync(app =>
            {
                // Redundant RFC parameters on the assembly are cleared before new ones are
                // written, and both steps run in the same RunAsync delegate, so they execute back
                // to back in one Revit API dispatch.
                ParameterHelper.ClearRedundantRfcParameters(app.ActiveUIDocument.Document, assemblyInfo.UniqueId);

                return ParameterHelper.SetRfcParameters(
                    app.ActiveUIDocument.Document,
                    bomArticles,
                    assemblyInfo.AssemblyName
                );
            });

            // The exception message takes precedence over the warning. If both are set, only the
            // exception text is returned, and if neither is set the caller gets an empty string
            // rather than null.
            return rs.ExceptionMessage ?? rs.WarningMessage ?? string.Empty;
        }

        public async Task<string> CreateAssembly(string articlesSerialized, string assemblyInfoSerialized)
        {
            var bomArticles = JsonSerializer.Deserialize<List<BomArticleDto>>(articlesSerialized);
            var assemblyInfo = JsonSerializer.Deserialize<CreateAssemblyDto>(assemblyInfoSerialized);

            // The assembly and its view are created in two separate RunAsync dispatches, and the
            // second depends on the first's status.
            var result = await RevitTask.RunAsync(app =>
               AssemblyHelper.CreateAssembly(
                   app.ActiveUIDocument.Document,
                   assemblyInfo,
                   bomArticles
               )
            );

            // A failed assembly result is serialized unchanged. On success, the view step's result
            // replaces it, so the caller sees only the view outcome.
            if (result.Status == ResultStatusFlag.Success)
            {
                result = await RevitTask.RunAsync(app =>
                    AssemblyHelper.CreateAssemblyView(
                        app.ActiveUIDocument.Document,
                        assemblyInfo
                    )
                );
            }

            return JsonSerializer.Serialize(result);
        }

        public async Task UpdateAssembly(string? assemblyInstanceUniqueId, string elementUniqueIdsSerialized)
        {
            // Deserialization happens before the Revit call, so malformed JSON throws before any
            // document change. The instance id may be null and is passed through as-is.
            var elementUniqueIds = JsonSerializer.Deserialize<List<string>>(elementUniqueIdsSerialized);

            await RevitTask.RunAsync(
                app => AssemblyHelper.UpdateAssembly(
                    app.ActiveUIDocument.Document,
                    assemblyInstanceUniqueId,
                    elementUniqueIds
                )
            );
        }

        public async Task UpdateAssemblyTypeName(string? assemblyInstanceUniqueId, string assemblyTypeName)
        {
            // Returns no status, so the caller learns only whether the awaited call completed or
            // threw.
            await RevitTask.RunAsync(
                app => AssemblyHelper.UpdateAssemblyTypeName(
                    app.ActiveUIDocument.Document,
                    assemblyInstanceUniqueId,
                    assemblyTypeName
                )
            );
        }

        public async Task<string> RescanAfterCreateAssembly()
        {
            var rs = await RevitTask.RunAsync(app =>
            {
                // The project GUID is read from the document inside the Revit context. The three
                // boolean flags are passed to SyncHelper.Scan unchanged, and their meaning lies
                // there.
                var projectGuid = ParameterHelper.GetProjectGuid(app.ActiveUIDocument.Document, null);

                return SyncHelper.Scan(app.ActiveUIDocument.Document, projectGuid, true, false, true);
            });

            return JsonSerializer.Serialize(rs);
        }

        public async Task<string> GetAssemblyTypes(string elementUniqueIds)
        {
            return await RevitTask.RunAsync(app =>
            {
                // Both the deserialization and the serialization happen inside the Revit dispatch,
                // so the awaited value is already the JSON string.
                var assemblyTypes = AssemblyHelper.GetAssemblyTypes(
                    app.ActiveUIDocument.Document,
                    JsonSerializer.Deserialize<IEnumerable<string>>(elementUniqueIds)
                );

                return JsonSerializer.Serialize(assemblyTypes);
            });
        }

        public async Task<string> GetAssemblyTypeNames(string articlesSerialized)
        {
            var bomArticles = JsonSerializer.Deserialize<List<BomArticleDto>>(articlesSerialized);

            return await RevitTask.RunAsync(app =>
            {
                var assemblyTypeNames = AssemblyHelper.GetAssemblyTypeNames(
                    app.ActiveUIDocument.Document,
                    bomArticles
                );

                return JsonSerializer.Serialize(assemblyTypeNames);
            });
        }

        public string GetAssemblyInstancesUniqueId(string assemblyTypeName)
        {
            // Reads the document synchronously without RevitTask.RunAsync.
            var ids = AssemblyHelper.GetAssemblyInstancesUniqueId(uIApplication.ActiveUIDocument.Document, assemblyTypeName);

            return JsonSerializer.Serialize(ids);
        }

        public async Task<string> GetRfcComments(string elementUniqueId)
        {
            return await RevitTask.RunAsync(app =>
            {
                // Reads the RFC_Comments parameter of one element and returns it as text.
                return ParameterHelper.GetParameterValueAsString(
                    app.ActiveUIDocument.Document,
                    elementUniqueId,
                    Parameters.RFC_Comments
                );
            });
        }

        public async Task<bool> SetRfcComments(string elementUniqueId, string comment)
        {
            return await RevitTask.RunAsync(app =>
            {
                return ParameterHelper.SetRfcCommentsParameter(
                    app.ActiveUIDocument.Document,
                    elementUniqueId,
                    comment
                );
            });
        }

        public void ResizeWindow(double windowWidth)
        {
#pragma warning disable CA1416 // Validate platform compatibility
            // CA1416 is suppressed only around this WPF property write, which sets the hosting
            // window's width directly.
            window.Width = windowWidth;
#pragma warning restore CA1416 // Validate platform compatibility
        }

        public async Task<bool> MoveElementToOtherAssembly(
            string elementUniqueId,
            string moveToAssemblyName,
            string moveFromAssemblyName
        )
        {
            var isSuccess = await RevitTask.RunAsync(app => AssemblyHelper.MoveElementToOtherAssembly(
                app.ActiveUIDocument.Document,
                elementUniqueId,
                moveToAssemblyName,
                moveFromAssemblyName
            ));

            // The rescan runs whether or not the move succeeded. Its result is discarded, and only
            // the move's flag is returned.
            await RescanAfterCreateAssembly();

            return isSuccess;
        }

        public async Task<bool> AddTag(string uniqueId)
        {
            // Selection treats the argument as a ';'-separated list and runs synchronously before
            // tagging is queued. The tagging call receives the unsplit string.
            ElementHelper.SelectAndShowByUniqueIds(uIApplication.ActiveUIDocument, uniqueId.Split(';'), false);

            return await RevitTask.RunAsync(app => AssemblyHelper.AddTagByElementUniqueId(
                app.ActiveUIDocument.Document,
                uniqueId
            ));
        }

        public async Task<string> ExportIfc(string assemblyName)
        {
            var result = await RevitTask.RunAsync(app => ExportHelper.ExportIfc(app.ActiveUIDocument.Document, assemblyName));

            return JsonSerializer.Serialize(result);
        }

        public async Task<string> SaveExportedIfc(string assemblyName)
        {
            var result = await RevitTask.RunAsync(app =>
            {
                // Only the project GUID is taken from the document. The save itself receives just
                // that GUID and the assembly name.
                var projectGuid = ParameterHelper.GetProjectGuid(app.ActiveUIDocument.Document, null);

                return ExportHelper.SaveExportedIfc(projectGuid, assemblyName);
            });

            return JsonSerializer.Serialize(result);
        }

        public async Task<string> CountAssemblyAction(string assemblyName)
        {
            // The helper's result is serialized as-is for the caller.
            var result = await RevitTask.RunAsync(app =>
                AssemblyHelper.CountAssemblyAction(app.ActiveUIDocument.Document, assemblyName)
            );

            return JsonSerializer.Serialize(result);
        }
    }
}
