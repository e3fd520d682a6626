/*
 * Serves as the shared base for the window proxies. It holds the window and the Revit UI
 * application given at construction and exposes the operations every route can call: environment
 * lookup, closing, saving user data, selecting elements, signalling a retry, choosing a project
 * and opening a URL. Several methods end the dialog by setting window.DialogResult, and they first
 * return early if it already has a value, so the first result set is the one kept.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BaseProxy
    {
        /// <summary>
        /// private protected limits access to derived proxies in this assembly.
        /// </summary>
        private protected readonly BaseWindow window;
        private protected readonly UIApplication uIApplication;

        /// <summary>
        /// Being internal, the constructor lets only this assembly create a plain BaseProxy, as
        /// Proxy.GetProxy does for several routes.
        /// </summary>
        internal BaseProxy(BaseWindow window, UIApplication uIApplication)
        {
            this.window = window;
            this.uIApplication = uIApplication;
        }

        public string GetPluginEnvironment()
        {
            return JsonSerializer.Serialize(Models.Common.PluginEnvironment);
        }

        public virtual void CloseWindow()
        {
            // A second close after any result has been set is ignored, which keeps the earlier
            // true or false.
            if (window.DialogResult.HasValue)
            {
                return;
            }

            window.DialogResult = true;
        }

        public void SaveUserData(string userData)
        {
            LocalStorageHelper.SaveUserData(userData);
            // User data is reloaded from storage after saving, so Models.Common receives what
            // LocalStorageHelper returns rather than the raw argument.
            Models.Common.SetUser(LocalStorageHelper.GetUserData());
        }

        public void SelectInDrawing(string uniqueIds, bool isGroupSelection = false)
        {
            // Ids are ';'-separated, so "a;b" selects two elements.
            ElementHelper.SelectAndShowByUniqueIds(uIApplication.ActiveUIDocument, uniqueIds.Split(';'), isGroupSelection);
        }

        public void RetryTheSynchronization(bool isRetryTheSynchronization)
        {
            // The flag is written only when true, so a later false call never clears an earlier
            // true. The window closes in both cases.
            if (isRetryTheSynchronization)
            {
                window.IsRetryTheSynchronize = isRetryTheSynchronization;
            }

            window.Close();
        }

        public void SelectProject(string bomProjectData)
        {
            if (window.DialogResult.HasValue)
            {
                return;
            }

            // A null project closes the dialog with false. Otherwise the project GUID travels back
            // to the opener through window.Tag with a true result.
            var bomProject = JsonSerializer.Deserialize<BomProjectDto>(bomProjectData);

            if (bomProject == null)
            {
                window.DialogResult = false;

                return;
            }

            window.Tag = bomProject.ProjectGuid;
            window.DialogResult = true;
        }

        public void GoTo(string url)
        {
            CommonHelper.GoTo(url);
        }
    }
}
