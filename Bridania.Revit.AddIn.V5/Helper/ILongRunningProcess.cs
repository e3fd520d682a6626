/*
 * Contract for work run with a BackgroundWorker that returns a bool.
 */
using System.ComponentModel;

namespace Bridania.Revit.AddIn.V5;

public interface ILongRunningProcess
{
    bool Execute(BackgroundWorker backgroundWorker);
}
