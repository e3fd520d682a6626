// Stand-in for Revit.Async (not the real package): RevitTask.Initialize keeps the UIControlledApplication the host passed to
// OnStartup; RunAsync runs the delegate at once, on the calling thread, against that application's UIApplication (the one the
// host built the UIControlledApplication from, whose ActiveUIDocument the host sets) and returns a completed Task
// (faulted when the delegate throws), for running the add-in without Revit.
using Autodesk.Revit.UI;

namespace Revit.Async
{
    public static class RevitTask
    {
        private static UIControlledApplication application;

        public static void Initialize(UIControlledApplication application) =>
            RevitTask.application = application ?? throw new ArgumentNullException(nameof(application));

        public static Task RunAsync(Action<UIApplication> action) =>
            RunAsync<object>(app => { action(app); return null; });

        public static Task<TResult> RunAsync<TResult>(Func<UIApplication, TResult> function)
        {
            if (application == null)
            {
                return Task.FromException<TResult>(new InvalidOperationException("RevitTask has not been initialized."));
            }
            try
            {
                return Task.FromResult(function(application.UIApplication));
            }
            catch (Exception e)
            {
                return Task.FromException<TResult>(e);
            }
        }
    }
}
