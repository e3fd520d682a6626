/*
 * Fixed window dimensions in WPF device-independent units; each property returns a new Size on
 * every read, and Base is BaseWindow's fallback when no size is given.
 */
using System.Windows;

namespace Bridania.Revit.AddIn.V5
{
    internal static class WindowSizes
    {
        public static Size Base => new Size(1200, 750);
        public static Size Vertical => new Size(700, 720);
        public static Size Horizontal => new Size(550, 450);
        public static Size Medium => new Size(800, 450);
        public static Size Small => new Size(450, 550);
        public static Size About => new Size(900, 600);

        public static Size SynchronizeModel => new Size(960, 600);
        public static Size ProjectWarning => new Size(900, 550);
    }
}
