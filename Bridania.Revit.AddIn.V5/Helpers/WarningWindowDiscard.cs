using Autodesk.Revit.DB;
using System.Diagnostics.CodeAnalysis;

namespace Bridania.Revit.AddIn.V5.Helpers;

/// <summary>
/// Deletes the warnings of a transaction so that it commits without showing Revit's warning window.
/// </summary>
[ExcludeFromCodeCoverage]
internal sealed class WarningWindowDiscard : IFailuresPreprocessor
{
    /// <summary>
    /// Only warnings are deleted. Errors stay in the accessor, and Continue passes them on to
    /// Revit's normal failure processing.
    /// </summary>
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        foreach (FailureMessageAccessor failure in failuresAccessor.GetFailureMessages())
        {
            if (failure.GetSeverity() == FailureSeverity.Warning)
            {
                failuresAccessor.DeleteWarning(failure);
            }
        }

        return FailureProcessingResult.Continue;
    }
}
