/*
 * Hosts a web page in a WebView2 control inside a WPF window and gives the page script access to a
 * route-specific proxy object. The constructor sizes the window, then attaches a handler to the
 * control's Initialized event. That handler waits for the browser core, registers the proxy and
 * its script wrappers, and only then navigates to the route. When navigation completes, an
 * optional startup message is posted to the page.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Autodesk.Revit.UI;
using Microsoft.Web.WebView2.Core;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Proxies;

namespace Bridania.Revit.AddIn.V5.Windows
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class BaseWindow
    {
        private Microsoft.Web.WebView2.Wpf.WebView2 webView;
        private readonly string message;

        /// <summary>
        /// This is set once the window has closed, so callers can tell a dead window from an open
        /// one.
        /// </summary>
        public bool IsClosed { get; private set; }

        public bool IsRetryTheSynchronize { get; set; }

        public BaseWindow(UIApplication uIApplication, string route, string windowTitle, Size windowSize = default,
            string message = null, ResizeMode resizeMode = ResizeMode.NoResize)
        {
            this.message = message;
            InitializeComponent();
            InitializeUI(windowTitle, windowSize, resizeMode);
            Initialize(route, uIApplication);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            IsClosed = true;
        }

        private void InitializeUI(string windowTitle, Size windowSize, ResizeMode resizeMode)
        {
            Title = windowTitle;
            // A default Size of 0 by 0 means the caller gave none, and the window falls back to
            // WindowSizes.Base, which is 1200 by 750.
            if (windowSize == default)
            {
                Width = WindowSizes.Base.Width;
                Height = WindowSizes.Base.Height;
            }
            else
            {
                Width = windowSize.Width;
                Height = windowSize.Height;
            }

            ResizeMode = resizeMode;
        }

        private void Initialize(string route, UIApplication uIApplication)
        {
            // The environment uses the folder from LocalStorageHelper as its user data folder, so
            // storage persists there; it is awaited later inside the handler.
            var webViewEnvironment = CoreWebView2Environment.CreateAsync(null, LocalStorageHelper.GetFolder());
            webView = new Microsoft.Web.WebView2.Wpf.WebView2();
            webView.Initialized += async (sender, e) =>
            {
                await webView.EnsureCoreWebView2Async(await webViewEnvironment).ConfigureAwait(true);
                // The proxy and its scripts must be registered before Navigate, because
                // document-created scripts apply only to documents loaded afterwards.
                await InitializeProxy(route, uIApplication);

                webView.CoreWebView2.NavigationCompleted += WebView_NavigationCompleted;
                webView.CoreWebView2.Navigate(route);
            };

            // Setting Content places the control in the window.
            Content = webView;
        }

        private async Task InitializeProxy(string route, UIApplication uIApplication)
        {
            // Proxy.GetProxy chooses the proxy instance by route; it is exposed to script as
            // "proxy".
            BaseProxy proxy = Proxy.GetProxy(this, route, uIApplication);
            webView.CoreWebView2.AddHostObjectToScript("proxy", proxy);

            StringBuilder proxyCreationScript = new StringBuilder();
            proxyCreationScript.AppendLine("window.pluginProxy = chrome.webview.hostObjects.proxy;");
            // Only public methods declared in this add-in's module are kept, so members inherited
            // from framework types such as Object are not exposed.
            MethodInfo[] methods = proxy.GetType().GetMethods()
                .Where(x => x.Module == base.GetType().Module && x.IsPublic)
                .ToArray();

            foreach (MethodInfo method in methods)
            {
                CreateProxyMethodCaller(proxyCreationScript, method);
            }

            await webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(proxyCreationScript.ToString());
        }

        /// <summary>
        /// Writes a global JavaScript function for each proxy method that forwards its arguments by
        /// name. For example, CreateSystemFamily(string selectedPipes) becomes "function
        /// CreateSystemFamily(selectedPipes) { return
        /// pluginProxy.CreateSystemFamily(selectedPipes); };". Void methods get no return.
        /// </summary>
        private static void CreateProxyMethodCaller(StringBuilder script, MethodInfo method)
        {
            string parameters = string.Join(",", method.GetParameters().Select(x => x.Name));

            bool voidType = method.ReturnParameter.ParameterType == typeof(void);
            string returnStatement = voidType ? "" : "return";
            script.AppendLine(
                $"function {method.Name}({parameters}) {{ {returnStatement} pluginProxy.{method.Name}({parameters}); }};");
        }

        private void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // This runs after every completed navigation, so a set message is posted again on each
            // page load.
            if (!string.IsNullOrEmpty(message))
            {
                webView.CoreWebView2.PostWebMessageAsJson(message);
            }
        }

        public void PostWebMessageAsJson(string message) => webView.CoreWebView2.PostWebMessageAsJson(message);
    }
}
