// Stand-in for Autodesk Revit API (not Revit): in-memory Transaction and TransactionGroup over the Document's change journal,
// for running the add-in without Revit. Start journals every change; RollBack (or disposing a started transaction) undoes
// the element additions, deletions and value changes made since Start; Commit raises Application.DocumentChanged with the
// transaction name and the added / modified element ids. A TransactionGroup's RollBack also undoes its committed transactions;
// Assimilate keeps them. Only one transaction at a time, as in Revit; groups may nest and must not start inside a transaction.
// Failures: no failure is ever posted here; Commit hands the transaction's preprocessor (if set) a FailuresAccessor with
// no messages. IFailuresPreprocessor.PreprocessFailures, FailuresAccessor.GetFailureMessages/DeleteWarning,
// FailureMessageAccessor.GetSeverity, FailureSeverity.Warning and FailureProcessingResult.Continue are declared for the
// add-in's WarningWindowDiscard (the preprocessor TransactionExtensions passes to SetFailuresPreprocessor).
namespace Autodesk.Revit.DB
{
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public enum FailureProcessingResult { Continue = 0 }

    public enum FailureSeverity { Warning = 1 }

    public class FailureMessageAccessor : IDisposable
    {
        private readonly FailureSeverity severity;
        internal FailureMessageAccessor(FailureSeverity severity) => this.severity = severity;
        public FailureSeverity GetSeverity() => severity;
        public void Dispose() { }
    }

    public class FailuresAccessor : IDisposable
    {
        private readonly List<FailureMessageAccessor> messages = new();
        internal FailuresAccessor() { }
        public IList<FailureMessageAccessor> GetFailureMessages() => messages.ToList();
        public void DeleteWarning(FailureMessageAccessor failure) => messages.Remove(failure);
        public void Dispose() { }
    }

    public class FailureHandlingOptions : IDisposable
    {
        internal FailureHandlingOptions() { }
        internal bool ClearAfterRollback { get; private set; }
        internal IFailuresPreprocessor Preprocessor { get; private set; }

        /// <summary>
        /// Only stores the flag. Nothing reads it here, because no failure is ever posted to clear
        /// after a rollback.
        /// </summary>
        public FailureHandlingOptions SetClearAfterRollback(bool clearAfterRollback) { ClearAfterRollback = clearAfterRollback; return this; }
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) { Preprocessor = preprocessor; return this; }
        public void Dispose() { }
    }

    public class Transaction : IDisposable
    {
        private readonly Document document;
        private readonly string name;
        private FailureHandlingOptions failureHandlingOptions = new();
        private TransactionStatus status = TransactionStatus.Uninitialized;
        private int mark;

        public Transaction(Document document, string name)
        {
            this.document = document ?? throw new ArgumentNullException(nameof(document));
            this.name = name;
        }

        public TransactionStatus Start()
        {
            if (status == TransactionStatus.Started) { throw new InvalidOperationException("The transaction has already been started."); }
            if (document.OpenTransaction != null) { throw new InvalidOperationException("Another transaction is already open in the document."); }
            if (string.IsNullOrEmpty(name)) { throw new InvalidOperationException("The transaction has no name."); }
            document.OpenTransaction = this;
            mark = document.JournalMark;
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            if (status != TransactionStatus.Started) { throw new InvalidOperationException("The transaction has not been started."); }
            failureHandlingOptions.Preprocessor?.PreprocessFailures(new FailuresAccessor());
            document.OpenTransaction = null;
            status = TransactionStatus.Committed;
            document.Committed(name, mark);
            return status;
        }

        public TransactionStatus RollBack()
        {
            if (status != TransactionStatus.Started) { return status; }
            document.UndoTo(mark);
            document.OpenTransaction = null;
            document.GroupClosed();
            return status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() => status;
        public FailureHandlingOptions GetFailureHandlingOptions() => failureHandlingOptions;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) => failureHandlingOptions = options ?? throw new ArgumentNullException(nameof(options));

        public void Dispose()
        {
            if (status == TransactionStatus.Started) { RollBack(); }
        }
    }

    public class TransactionGroup : IDisposable
    {
        private readonly Document document;
        private TransactionStatus status = TransactionStatus.Uninitialized;
        private int mark;

        public TransactionGroup(Document document) => this.document = document ?? throw new ArgumentNullException(nameof(document));

        public TransactionStatus Start(string name)
        {
            if (status == TransactionStatus.Started) { throw new InvalidOperationException("The transaction group has already been started."); }
            if (document.OpenTransaction != null) { throw new InvalidOperationException("A transaction group cannot start inside a transaction."); }
            document.OpenGroups++;
            mark = document.JournalMark;
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Assimilate() => Close(TransactionStatus.Committed, undo: false);

        public TransactionStatus RollBack() => Close(TransactionStatus.RolledBack, undo: true);

        private TransactionStatus Close(TransactionStatus closedStatus, bool undo)
        {
            if (status != TransactionStatus.Started) { return status; }
            if (document.OpenTransaction != null) { throw new InvalidOperationException("A transaction is still open inside the group."); }
            if (undo) { document.UndoTo(mark); }
            document.OpenGroups--;
            document.GroupClosed();
            return status = closedStatus;
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started && document.OpenTransaction == null) { RollBack(); }
        }
    }
}
