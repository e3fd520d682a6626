/*
 * Runs a caller's action inside a named Revit transaction and then commits it; the second method
 * also installs a WarningWindowDiscard failures preprocessor first. If the commit doesn't report
 * Committed, both methods report an exception through TelemetryHandler.TelemetryClient, which
 * TelemetryHandler.Initialize must have set.
 */
using Autodesk.Revit.DB;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bridania.Revit.AddIn.V5.Helpers
{
    [ExcludeFromCodeCoverage]
    internal static class TransactionExtensions
    {
        public static void ExecuteWithinTransaction(this Document document, string transactionName, Action transactionAction)
        {
            using Transaction transaction = new(document, transactionName);

            // The transaction is started before the action runs, so model changes the action makes
            // fall inside it.
            transaction.Start();

            transactionAction.Invoke();

            var status = transaction.Commit();

            if (status != TransactionStatus.Committed)
            {
                string warning = $"This {transactionName} is roll backed";
                TelemetryHandler.TelemetryClient.TrackException(new Exception(warning));
                // A failed commit may already have ended the transaction, so rollback happens only
                // while it still reports Started.
                if (transaction.GetStatus() == TransactionStatus.Started)
                {
                    transaction.RollBack();
                }
            }
        }

        public static void ExecuteWithinTransactionAndDisableWarning(this Document document, string transactionName, Action transactionAction)
        {
            using Transaction transaction = new(document, transactionName);

            transaction.Start();

            FailureHandlingOptions failureHandlingOptions = transaction.GetFailureHandlingOptions();

            WarningWindowDiscard failuresPreprocessor = new();

            // These options take effect only once they are written back with
            // SetFailureHandlingOptions, before the action runs.
            failureHandlingOptions.SetClearAfterRollback(true);
            failureHandlingOptions.SetFailuresPreprocessor(failuresPreprocessor);

            transaction.SetFailureHandlingOptions(failureHandlingOptions);

            transactionAction.Invoke();

            var status = transaction.Commit();

            if (status != TransactionStatus.Committed)
            {
                string warning = $"This {transactionName} is roll backed";
                TelemetryHandler.TelemetryClient.TrackException(new Exception(warning));
                if (transaction.GetStatus() == TransactionStatus.Started)
                {
                    transaction.RollBack();
                }
            }
        }
    }
}
