/*
 * Stores the worker given to the public Execute, then runs the subclass's parameterless Execute,
 * which can report progress or read cancellation through BackgroundWorker.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace Bridania.Revit.AddIn.V5;

[ExcludeFromCodeCoverage]
public abstract class BaseLongRunningProcess : ILongRunningProcess
{
    /// <summary>
    /// Stays null until Execute(BackgroundWorker) is called.
    /// </summary>
    protected BackgroundWorker BackgroundWorker { get; private set; } = null!;

    public bool Execute(BackgroundWorker backgroundWorker)
    {
        BackgroundWorker = backgroundWorker;
        return Execute();
    }

    protected abstract bool Execute();
}
