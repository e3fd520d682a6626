/*
 * Runs an ILongRunningProcess on a BackgroundWorker behind a progress bar, starting only once the
 * window content has rendered. The process receives the worker, so it can report percentages and
 * check for cancellation. When the work finishes, the window closes itself with a true
 * DialogResult. Closing earlier asks the user to confirm and then requests cancellation.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Bridania.Revit.AddIn.V5.Windows
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class ProgressWindow
    {
        private ILongRunningProcess _longRunningProcess;
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// This flag is set only in the completion handler; it decides whether a close attempt
        /// needs confirmation.
        /// </summary>
        private bool _isWorkerRunCompleted;

        /// <summary>
        /// This is written on the worker thread from the process's return value; it stays false if
        /// cancellation was seen before Execute ran.
        /// </summary>
        internal bool IsSuccess { get; private set; }

        public ProgressWindow(ILongRunningProcess longRunningProcess)
        {
            _longRunningProcess = longRunningProcess;
            InitializeComponent();
            InitializeBackgroundWorker();
        }

        #region BackgroundWorker Handlers

        private void InitializeBackgroundWorker()
        {
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This catches only a cancellation requested before work began. Stopping later depends
            // on Execute checking the worker.
            if (_backgroundWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            IsSuccess = _longRunningProcess.Execute(_backgroundWorker);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _isWorkerRunCompleted = true;
            // DialogResult is set only while the window is still visible, which avoids it after
            // the user has already closed the window.
            if (this.IsVisible)
            {
                this.DialogResult = true;
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // For example, a reported 42 shows as "Progress: 42%".
            ProgressBar.Value = e.ProgressPercentage;
            ProgressLabel.Text = "Progress: " + e.ProgressPercentage.ToString() + "%";
        }

        #endregion

        #region Window Event Handlers

        protected override void OnContentRendered(EventArgs e)
        {
            // Progress reporting is enabled just before the start, so reports made inside Execute
            // reach ProgressChanged.
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.RunWorkerAsync();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!_isWorkerRunCompleted)
            {
                // Answering Yes requests cancellation and lets the window close while the worker
                // may still be running. Answering No keeps the window open.
                var messageResult = MessageBox.Show("You definitely want to stop.", "Warning!", MessageBoxButton.YesNo);
                if (messageResult == MessageBoxResult.Yes)
                {
                    _backgroundWorker.CancelAsync();
                }
                else
                {
                    e.Cancel = !_isWorkerRunCompleted;
                }
            }
        }

        #endregion
    }
}
